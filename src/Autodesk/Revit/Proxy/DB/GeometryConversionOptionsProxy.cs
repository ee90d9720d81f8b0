/*
 * Wraps a native conversion-options object in a disposable handle that either owns it or borrows
 * it through a weak-reference protector. getNativeObject prefers the owned pointer and falls back
 * to the protector. Explicit disposal destructs and frees an owned object at once, while
 * finalization hands it to a hospice or frees it only when immediate deletion is allowed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit;

namespace Autodesk.Revit.Proxy.DB
{
	internal class GeometryConversionOptionsProxy : IDisposable
	{
		/// <summary>
		/// Borrowed reference consulted only when no owned pointer is set; disposed only on
		/// explicit Dispose.
		/// </summary>
		protected readonly WeakReferenceProtector<ATFRevitConsumerGeometryConversionOptions> m_wpRefObject;

		/// <summary>
		/// Non-null means this proxy must destruct and free the object; nulled after release, so a
		/// second release does nothing.
		/// </summary>
		protected unsafe ATFRevitConsumerGeometryConversionOptions* m_pOwnedObject;

		private void OnDestruct()
		{
			ReleaseUnmanagedResources(true);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(false);
		}

		/// <summary>
		/// With disposing true the object is destructed and freed directly; on the finalizer path
		/// it goes to the hospice if a handle exists, otherwise it is deleted only if
		/// CanDeleteImmediately allows it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ATFRevitConsumerGeometryConversionOptions* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					ATFRevitConsumerGeometryConversionOptions* num = ptr;
					Module1.DestructGeometryConversionOptions(num);
					Module1.delete((void*)num, 72uL);
				}
				else if (Module1.GetHospiceHandle() != null)
				{
					DiscardedObjectsHospice* hospice = Module1.GetHospice(Module1.GetHospiceHandle());
					ptr = m_pOwnedObject;
					Module1.DiscardUnmanagedMemory(hospice, ptr);
				}
				else if (Module1.CanDeleteImmediately())
				{
					ptr = m_pOwnedObject;
					ATFRevitConsumerGeometryConversionOptions* num2 = ptr;
					if (num2 != null)
					{
						Module1.DestructGeometryConversionOptions(num2);
						Module1.delete((void*)num2, 72uL);
					}
				}
				// Cleared on every branch, even when the finalizer path neither discarded nor
				// deleted, so the same pointer is never released twice.
				m_pOwnedObject = null;
			}
		}

		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				// An owned object counts as valid while held; a borrowed one defers to the
				// protector.
				if (m_pOwnedObject != null)
				{
					result = true;
				}
				else
				{
					WeakReferenceProtector<ATFRevitConsumerGeometryConversionOptions> weakReferenceProtector = m_wpRefObject;
					result = weakReferenceProtector.isValid();
				}
				return result;
			}
		}

		protected unsafe ATFRevitConsumerGeometryConversionOptions* getNativeObject()
		{
			ATFRevitConsumerGeometryConversionOptions* result;
			if (m_pOwnedObject != null)
			{
				result = m_pOwnedObject;
			}
			else
			{
				WeakReferenceProtector<ATFRevitConsumerGeometryConversionOptions> weakReferenceProtector = m_wpRefObject;
				result = weakReferenceProtector.getValidPtr();
			}
			return result;
		}

		internal unsafe ATFRevitConsumerGeometryConversionOptions* getNativeObjectAsATFRevitConsumerGeometryConversionOptions()
		{
			return getNativeObject();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseUnmanagedResources(true);
				}
				finally
				{
					((IDisposable)m_wpRefObject).Dispose();
				}
				return;
			}
			// Finalizer path leaves the protector alone and touches only the owned pointer.
			ReleaseUnmanagedResources(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Release already ran, so a finalizer would find a null pointer and do nothing.
			GC.SuppressFinalize(this);
		}
	}
}
