/*
 * Provides three fixed module identifiers as static Guid fields, assigned from literal strings in
 * the static constructor before their first use.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Application
{
	public static class GenericAppModules
	{
		static GenericAppModules()
		{
			GenericAppModules.Developer = new Guid("6b7e1fa0-df4d-40d1-9cd5-39479bbdaf69");
			GenericAppModules.QA = new Guid("6cfa3792-e882-4fb5-aa5d-66030aaeb9f6");
			GenericAppModules.Beta = new Guid("Afd56c2f-0dec-43b8-8ec0-f68f52928a60");
		}

		public static Guid Developer;

		public static Guid QA;

		public static Guid Beta;
	}
}
