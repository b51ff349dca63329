/*
 * Declares a marker attribute with no data that the compiler allows only on methods.
 */
using System;

namespace RALNONO.Common.Annotations {
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RazorWriteMethodAttribute : Attribute {
		public RazorWriteMethodAttribute() { }
	}
}
