/*
 * Copies the status of a native PTC_Return into managed fields, treating a nonzero leading short
 * as an error; disposal follows the usual pattern but releases nothing.
 */
using SolriVia;
using System;

namespace Interpreter
{
	public class PTC_ReturnLink : IDisposable
	{
		public bool Error;

		public short ErrorCode;

		public string Description;

		public unsafe PTC_ReturnLink(PrivoVan32.PTC_Return* ret)
		{
			// Only the first two bytes are read; a code of 5 sets Error true, 0 false.
			Error = (*(short*)ret != 0);
			ErrorCode = *(short*)ret;
			Description = "";
		}

		public PTC_ReturnLink()
		{
		}

		private void ReleaseManaged()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseManaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
