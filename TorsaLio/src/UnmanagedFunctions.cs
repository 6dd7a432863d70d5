/*
 * Wraps device battery and memory readings in disposable classes, each owning a malloc'd unmanaged
 * buffer that is filled once in the constructor. The buffers use the same layouts as the Module
 * helpers: 28 bytes for power status plus its result flag, and 32 bytes for memory status with the
 * length field set first. A failed allocation leaves the pointer null. Dispose frees the buffer
 * and nulls the pointer, so a second call does nothing.
 */
using System;
using System.Runtime.CompilerServices;

namespace TorsaLio
{
	public class CEBattery : IDisposable
	{
		unsafe private UCEBattery* pBattery;

		internal unsafe CEBattery()
		{
			// The buffer comes from malloc through Module.@new, so it must be released with
			// Module.delete and never with managed freeing.
			UCEBattery* initBattery = (UCEBattery*)Module.@new(28);
			try {
				if (initBattery != null)
				{
					*(int*)((byte*)initBattery + 24) = Module.CeGetSystemPowerStatusEx((_SYSTEM_POWER_STATUS_EX*)initBattery, 1);
					this.pBattery = initBattery;
				}
				else
				{
					this.pBattery = null;
				}
			}
			catch {
				// If the native call throws, for instance because rapi.dll cannot be loaded, the
				// buffer is freed before the exception is rethrown.
				Module.delete(initBattery);
				throw;
			}
		}

		public virtual unsafe void Dispose()
		{
			if (this.pBattery != null)
			{
				Module.delete(this.pBattery);
				this.pBattery = null;
			}
		}
	}

	//
	//  CEGlobalMemory
	//
	/// <summary>
	/// Provides access to memory statistics
	/// </summary>
	public class CEGlobalMemory : IDisposable
	{
		private _MEMORYSTATUS ms;

		private unsafe UCEGlobalMemory* pGM;

		internal unsafe CEGlobalMemory()
		{
			UCEGlobalMemory* initGM = (UCEGlobalMemory*)Module.@new(32);
			try {
				if (initGM != null)
				{
					*(int*)initGM = 32;
					Module.CeGlobalMemoryStatus((_MEMORYSTATUS*)initGM);
					this.pGM = initGM;
				}
				else
				{
					this.pGM = null;
				}
			}
			catch {
				Module.delete(initGM);
				throw;
			}
		}

		/// <summary>
		/// Every property reads the snapshot taken in the constructor. Values do not refresh until
		/// a new instance is made, and a null buffer yields -1 here or uint.MaxValue elsewhere.
		/// </summary>
		public unsafe int MemoryLoad
		{
			get {
				if (this.pGM == null)
				{
					return -1;
				}
				else
				{
					return (int)Module.GetMemoryLoad(this.pGM);
				}
			}
		}

		public unsafe long TotalPhysicalMemory
		{
			get {
				if (this.pGM == null)
				{
					return uint.MaxValue;
				}
				else
				{
					return Module.GetTotalPhysical(this.pGM);
				}
			}
		}

		public unsafe long AvailablePhysicalMemory
		{
			get {
				if (this.pGM == null)
				{
					return uint.MaxValue;
				}
				else
				{
					return Module.GetAvailablePhysical(this.pGM);
				}
			}
		}

		public unsafe long TotalPagingFileSize
		{
			get {
				if (this.pGM == null)
				{
					return uint.MaxValue;
				}
				else
				{
					return Module.GetTotalPageFile(this.pGM);
				}
			}
		}

		public unsafe long AvailablePagingFileSize
		{
			get {
				if (this.pGM == null)
				{
					return uint.MaxValue;
				}
				else
				{
					return Module.GetAvailablePageFile(this.pGM);
				}
			}
		}

		public unsafe long TotalVirtualMemory
		{
			get {
				if (this.pGM == null)
				{
					return uint.MaxValue;
				}
				else
				{
					return Module.GetTotalVirtual(this.pGM);
				}
			}
		}

		public unsafe long AvailableVirtualMemory
		{
			get {
				if (this.pGM == null)
				{
					return uint.MaxValue;
				}
				else
				{
					return Module.GetAvailableVirtual(this.pGM);
				}
			}
		}

		public virtual unsafe void Dispose()
		{
			if (this.pGM != null)
			{
				Module.delete(this.pGM);
				this.pGM = null;
			}
		}
	}
}
