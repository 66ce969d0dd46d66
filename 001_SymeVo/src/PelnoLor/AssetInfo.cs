/*
 * Pairs an asset's file name with its hash128 string.
 */
using SymeVo;
using UnityEngine;

namespace PelnoLor
{
	public class AssetInfo
	{
        public string fileName;

        public string hash128;
    }
}
