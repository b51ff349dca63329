/*
 * Copies values between objects through reflection. Each matching public property of the source is
 * written to the destination.
 */
using System;
using System.Linq;
using System.Reflection;

namespace RALNONO.Common.Extention
{
	public static class ReflectionExtentions
	{
		public static void CopyProperties(this object source, object destination)
		{
			// Both objects are required. A null throws a plain Exception instead of
			// ArgumentNullException.
			if (source == null || destination == null)
				throw new Exception("Source or/and Destination Objects are null");

			var typeDest = destination.GetType();
			var typeSrc = source.GetType();
			// A property is copied only when all of these hold: it is readable, the destination
			// has a property with the same name, that property's setter is non-private (internal
			// and protected count) and non-static, and the destination's property type accepts the
			// source's type.
			var results = from srcProp in typeSrc.GetProperties()
						  let targetProperty = typeDest.GetProperty(srcProp.Name)
						  where srcProp.CanRead
						  && targetProperty != null
						  && (targetProperty.GetSetMethod(true) != null && !targetProperty.GetSetMethod(true).IsPrivate)
						  && ((targetProperty.GetSetMethod(true).Attributes & MethodAttributes.Static) == 0)
						  && targetProperty.PropertyType.IsAssignableFrom(srcProp.PropertyType)
						  select new { sourceProperty = srcProp, targetProperty = targetProperty };
			foreach (var props in results)
			{
				props.targetProperty.SetValue(destination, props.sourceProperty.GetValue(source, null), null);
			}
		}
	}
}
