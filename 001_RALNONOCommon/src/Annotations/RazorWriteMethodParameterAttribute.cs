/*
 * Declares a marker attribute with no data that the compiler allows only on parameters.
 */
using System;

namespace RALNONO.Common.Annotations {
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class RazorWriteMethodParameterAttribute : Attribute {
		public RazorWriteMethodParameterAttribute() { }
	}
}
