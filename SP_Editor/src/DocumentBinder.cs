/*
 * Limits what a document or template file may hold to the types a document is made of: the
 * program's own items and page setup, System.Drawing's colours, fonts and images, and plain
 * values, arrays and collections of these. Any other type named in the file stops the load, so a
 * file cannot have other classes built while it is read.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

namespace SP_Editor
{
	public class DocumentBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = Type.GetType(typeName + ", " + assemblyName);
			if (type == null || !IsDocumentType(type))
			{
				throw new SerializationException(typeName);
			}
			return type;
		}

		private static bool IsDocumentType(Type type)
		{
			if (type.IsArray)
			{
				return IsDocumentType(type.GetElementType());
			}
			if (type.IsConstructedGenericType)
			{
				return IsDocumentType(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsDocumentType);
			}
			if (type.Assembly == typeof(DocumentBinder).Assembly || type.Assembly == typeof(Color).Assembly)
			{
				return true;
			}
			return type.Assembly == typeof(object).Assembly && (type.IsPrimitive || type.IsEnum || type == typeof(string)
				|| type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid)
				|| type.Namespace == "System.Collections" || type.Namespace == "System.Collections.Generic");
		}
	}
}
