using UnityEngine;

public class busstopcntrl3 : busstopcntrl {
	/// <summary>
	/// The base class's parkcheck, under this wheel's own name.
	/// </summary>
	public bool parkcheck3 { get { return parkcheck; } }
}
