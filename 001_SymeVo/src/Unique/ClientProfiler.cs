/*
 * Keeps a nesting depth and a table of names per numeric id for code sample points. Every method
 * is marked Conditional on UNITY_EDITOR, so calls to them, argument expressions included, are left
 * out of builds without that symbol.
 */
using System;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using System.Diagnostics;

namespace Unique
{
	public static class ClientProfiler
	{
		/// <summary>
		/// Key:对应函数ID Value:Sample相对名字(显示用) 
		/// </summary>
		private static readonly Dictionary<int, string> _showNames = new Dictionary<int, string>();

		// 打点深度(用来防止代码分析器出问题时正负抵消造成时间溢出)
		private static int _sampleDepth;

		/// <summary>
		/// 对某个名字一致，但是需要在代码分析器合并在一起的点，可以使用ID加以区分，例如break函数里用GetInstanceID()来打一样名字的点
		/// </summary>
		[Conditional("UNITY_EDITOR")]
		public static void BeginSample(int id)
		{
			string showName;
			_showNames.TryGetValue(id, out showName);
			showName = showName ?? string.Empty;
			_sampleDepth++;
		}

		// Sample开始
		[Conditional("UNITY_EDITOR")]
		public static void BeginSample(int id, string name)
		{
			name = name ?? string.Empty;

			// Registers or replaces the name for this id, which BeginSample(int) then looks up.
			_showNames[id] = name;
			_sampleDepth++;
		}

		[Conditional("UNITY_EDITOR")]
		internal static void BeginSample(string name)
		{
			name = name ?? string.Empty;

			_sampleDepth++;
		}

		// Sample结束
		[Conditional("UNITY_EDITOR")]
		public static void EndSample()
		{
			// The depth never drops below zero, so an unmatched EndSample is ignored instead of
			// skewing later begin/end pairs.
			if (_sampleDepth > 0)
			{
				_sampleDepth--;
			}
		}
	}
}
