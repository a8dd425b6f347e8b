/*
 * Tracks unmanaged memory handed to native code so it can be released later. The marshal context
 * collects cleanup objects in a list and, when disposed, walks that list and disposes each entry
 * that implements IDisposable. The wide-character node copies a managed string into unmanaged
 * memory, writes the address back through the caller's pointer, and frees that memory on dispose;
 * the narrow node passes its pointer to Module1.delete instead.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace msclr.interop
{
    internal class context_node_base {
        /// <summary>
        /// Static, so one value is shared by every node type derived from this base.
        /// </summary>
        public static bool _Needs_Context = true;
    }
    internal class marshal_context : IDisposable {
        /// <summary>
        /// Holds entries of any type; only those implementing IDisposable are acted on in CleanUp.
        /// Being readonly, the list instance itself is never replaced.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            // KeepAlive keeps the object reachable until the Dispose call above has fully
            // returned.
            GC.KeepAlive(this);
        }
        void CleanUp()
        {
            object o;
            {
                LinkedList<object>.Enumerator e = _clean_up_list.GetEnumerator();
                while (e.MoveNext())
                {
                    o = e.Current;
                    {
                        // The 'as' cast yields null for entries that are not IDisposable, so they
                        // are skipped rather than throwing.
                        IDisposable i = (o as IDisposable);
                        if ( i != null)
                        {
                            i.Dispose();
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // CleanUp only runs when disposing is true; a false argument leaves every entry
            // undisposed.
            if (disposing) {
                this.CleanUp();
            }
        }
        public class u {
        }
    }
    internal class context_node_char : context_node_base, IDisposable {
        unsafe sbyte* _ptr;
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        unsafe void Cleanup()
        {
            sFndCLIWrapper.Module1.delete(this._ptr);
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
    internal class context_node_wchar : context_node_base, IDisposable {
        IntPtr _ip;
        public unsafe context_node_wchar(char** _to_object,string _from_object)
        {
            // StringToHGlobalUni copies the text as UTF-16 with a trailing null character; a null
            // string gives IntPtr.Zero, so the caller then receives a null pointer.
            this._ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)this._ip.ToPointer();
            GC.KeepAlive(this);
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        void Cleanup()
        {

            // Resetting _ip after freeing turns a second Cleanup into a no-op instead of freeing
            // the same block twice.
            if (this._ip != IntPtr.Zero) {
                Marshal.FreeHGlobal(this._ip);
                _ip = System.IntPtr.Zero;
            }
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.Cleanup();
            } else {
                this.Cleanup();
            }
        }
    }
}
