/*
 * A class with only an empty public constructor and no state or behavior.
 */
using UnityEngine;

public class ZipThread
{
	public ZipThread() {}
}
