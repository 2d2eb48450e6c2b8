// Plain stand-in for UnityScript's runtime helpers that the decompiled scripts call,
// not that runtime itself.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array array) => array.Length;
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj) => ((IEnumerable)obj).GetEnumerator();

		// Writes a changed element back into what is enumerated; the scripts enumerate only
		// references (Transforms, AnimationStates), so there is nothing to write back.
		public static void Update(IEnumerator enumerator, object newValue)
		{
		}
	}
}
