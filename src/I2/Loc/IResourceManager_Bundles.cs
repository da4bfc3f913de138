/*
 * Contract for loading a Unity object of a requested type from a bundle path.
 */
using System;
using UnityEngine;

namespace I2.Loc
{
	public interface IResourceManager_Bundles
	{
		T LoadFromBundle<T>( string path ) where T : UnityEngine.Object;
	}
}
