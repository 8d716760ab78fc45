using UnityEngine;

public class busstopcntrl2 : busstopcntrl {
	/// <summary>
	/// The base class's parkcheck, under this wheel's own name.
	/// </summary>
	public bool parkcheck2 { get { return parkcheck; } }
}
