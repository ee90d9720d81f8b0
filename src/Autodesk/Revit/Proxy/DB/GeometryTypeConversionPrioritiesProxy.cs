/*
 * Gives managed code a disposable handle on a native conversion-priorities object, held either as
 * an owned pointer or via a weak-reference protector. getNativeObject returns the owned pointer if
 * set, else the protector's valid pointer. Disposal frees the owned object directly, while
 * finalization discards it to a hospice or deletes it only when deletion is currently permitted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Autodesk.Revit;

namespace Autodesk.Revit.Proxy.DB
{
	internal class GeometryTypeConversionPrioritiesProxy : IDisposable
	{
		/// <summary>
		/// Used only while no owned pointer exists; explicit Dispose disposes it after the owned
		/// object is released.
		/// </summary>
		protected readonly WeakReferenceProtector<ATFRevitConsumerGeometryTypeConversionPriorities> m_wpRefObject;

		/// <summary>
		/// Ownership flag and pointer at once: non-null means this proxy frees the 24-byte object,
		/// and release resets it to null.
		/// </summary>
		protected unsafe ATFRevitConsumerGeometryTypeConversionPriorities* m_pOwnedObject;

		private void OnDestruct()
		{
			ReleaseUnmanagedResources(true);
		}

		private void OnFinalize()
		{
			ReleaseUnmanagedResources(false);
		}

		/// <summary>
		/// Explicit disposal runs the destructor and frees 24 bytes; finalization prefers the
		/// hospice, and falls back to direct deletion only when CanDeleteImmediately returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ATFRevitConsumerGeometryTypeConversionPriorities* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					ATFRevitConsumerGeometryTypeConversionPriorities* num = ptr;
					Module1.DestructGeometryTypeConversionPriorities(num);
					Module1.delete((void*)num, 24uL);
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
					ATFRevitConsumerGeometryTypeConversionPriorities* num2 = ptr;
					if (num2 != null)
					{
						Module1.DestructGeometryTypeConversionPriorities(num2);
						Module1.delete((void*)num2, 24uL);
					}
				}
				// Reset on every branch, including a finalizer path that did nothing, so no later
				// call can release the pointer again.
				m_pOwnedObject = null;
			}
		}

		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				// Holding an owned pointer is enough to be valid; otherwise the protector decides.
				if (m_pOwnedObject != null)
				{
					result = true;
				}
				else
				{
					WeakReferenceProtector<ATFRevitConsumerGeometryTypeConversionPriorities> weakReferenceProtector = m_wpRefObject;
					result = weakReferenceProtector.isValid();
				}
				return result;
			}
		}

		protected unsafe ATFRevitConsumerGeometryTypeConversionPriorities* getNativeObject()
		{
			ATFRevitConsumerGeometryTypeConversionPriorities* result;
			if (m_pOwnedObject != null)
			{
				result = m_pOwnedObject;
			}
			else
			{
				WeakReferenceProtector<ATFRevitConsumerGeometryTypeConversionPriorities> weakReferenceProtector = m_wpRefObject;
				result = weakReferenceProtector.getValidPtr();
			}
			return result;
		}

		internal unsafe ATFRevitConsumerGeometryTypeConversionPriorities* getNativeObjectAsATFRevitConsumerGeometryTypeConversionPriorities()
		{
			return getNativeObject();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally block disposes the protector even if releasing the native object
				// throws.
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
			ReleaseUnmanagedResources(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Owned pointer is already null, so suppressing finalization loses nothing.
			GC.SuppressFinalize(this);
		}
	}
}
