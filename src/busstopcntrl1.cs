using UnityEngine;

public class busstopcntrl1 : busstopcntrl {
	/// <summary>
	/// The base class's parkcheck, under this wheel's own name.
	/// </summary>
	public bool parkcheck1 { get { return parkcheck; } }
}
