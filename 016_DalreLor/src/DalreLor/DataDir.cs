/*
 * Wraps native data-key and data-item pointers. DataItem.get(object) picks a typed get overload
 * from the runtime type of the value the caller passes in. mergeFrom and sort act only when the
 * item is a directory, and both return this so calls can be chained. Both classes free their
 * pointer through FreeNative, whether reached from Dispose or from the finalizer.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;

namespace DalreLor
{
    public partial class DataKey : IDisposable
    {
        /// <summary>
        /// Stores the given pointer as is, with no call to New or clone, so the caller's pointer
        /// becomes the one this DataKey releases.
        /// </summary>
        public unsafe DataKey(CCplDataKey* pKey)
        {
            m_pKey = pKey;
        }

        private unsafe CCplDataKey* m_pKey;

        private void Release()
        {
            FreeNative();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            // Objects of a different runtime type, including subclasses, never compare equal; for
            // a matching type, the native isEqual decides.
            if (obj != null && !(GetType() != obj.GetType()))
            {
                return m_pKey->isEqual(((DataKey)obj).m_pKey);
            }
            return false;
        }

        public unsafe CCplDataKey* data()
        {
            return m_pKey;
        }

        ~DataKey()
        {
            Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Release();
                return;
            }
            FreeNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    public partial class DataItem : IDisposable
    {
        /// <summary>
        /// Keeps the pointer directly, unlike the copy constructor, which clones.
        /// </summary>
        public unsafe DataItem(CCplDataItem* pItem)
        {
            m_pItem = pItem;
        }

        /// <summary>
        /// A null source yields an empty item from New; otherwise the native item is cloned, so the
        /// two wrappers hold separate pointers.
        /// </summary>
        public unsafe DataItem(DataItem item)
        {
            if (item == null)
            {
                m_pItem = CCplDataItem.New();
            }
            else
            {
                CCplDataItem* pItem = item.m_pItem;
                m_pItem = pItem->clone();
            }
        }

        public unsafe DataItem()
        {
            m_pItem = CCplDataItem.New();
        }

        /// <summary>
        /// Public so that other wrappers can reach the native item directly.
        /// </summary>
        public unsafe CCplDataItem* m_pItem;

        private void Release()
        {
            FreeNative();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref object val)
        {
            string str = null;
            Ename ename = null;
            Color color = null;
            string[] strings = null;
            Int32[] _ints = null;
            Double[] _doubles = null;
            Vertex _vertex = null;

            if (val == null) { return false; }
            bool flag = false;
            if (val.GetType() == typeof(string))
            {
                str = null;
                flag = get(key, ref str);
                if (flag)
                {
                    val = str;
                }
            }
            else if (val.GetType() == typeof(Int16))
            {
                Int16 num = 0;
                flag = get(key, ref num);
                if (flag)
                {
                    val = num;
                }
            }
            else if (val.GetType() == typeof(Int32))
            {
                Int32 num2 = 0;
                flag = get(key, ref num2);
                if (flag)
                {
                    val = num2;
                }
            }
            else if (val.GetType() == typeof(Boolean))
            {
                // Booleans are read as a stored Int32, and any non-zero value becomes true; a
                // stored 2 gives true.
                Int32 num4 = 0;
                flag = get(key, ref num4);
                if (flag)
                {
                    int flag3 = num4 != 0 ? 1 : 0;
                    val = flag3 != 0;
                }
            }
            else if (val.GetType() == typeof(DateTime))
            {
                System.DateTime num5 = new System.DateTime(), num6 = new System.DateTime();
                flag = get(key, ref num6);
                if (flag)
                {
                    val = num5;
                    val = num6;
                }
            }
            else if (val.GetType() == typeof(Double))
            {
                Double num7 = 0.0;
                flag = get(key, ref num7);
                if (flag)
                {
                    val = num7;
                }
            }
            else if (val.GetType() == typeof(Ename))
            {
                ename = null;
                flag = get(key, ref ename);
                if (flag)
                {
                    val = ename;
                }
            }
            else if (val.GetType() == typeof(Color))
            {
                color = null;
                flag = get(key, ref color);
                if (flag)
                {
                    val = color;
                }
            }
            else if (val.GetType() == typeof(String[]))
            {
                strings = null;
                flag = get(key, ref strings);
                if (flag)
                {
                    val = strings;
                }
            }
            else if (val.GetType() == typeof(Int32[]))
            {
                _ints = null;
                flag = get(key, ref _ints);
                if (flag)
                {
                    val = _ints;
                }
            }
            else if (val.GetType() == typeof(Double[]))
            {
                _doubles = null;
                flag = get(key, ref _doubles);
                if (flag)
                {
                    val = _doubles;
                }
            }
            else if (val.GetType() == typeof(Vertex))
            {
                // Unlike the other reference types, which start as null, the Vertex branch passes
                // a freshly constructed instance into the typed overload.
                _vertex = new Vertex();
                flag = get(key, ref _vertex);
                if (flag)
                {
                    val = _vertex;
                }
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref int? val)
        {
            int num = 0;
            bool flag = get(key, ref num);
            if (flag)
            {
                int? num2 = new int?(num);
                val = num2;
            }
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref double? val)
        {
            double num = 0.0;
            bool flag = get(key, ref num);
            if (flag)
            {
                double? num2 = new double?(num);
                val = num2;
            }
            return flag;
        }

        /// <summary>
        /// Returns this in every case. A null source, or a receiver that is not a directory, leaves
        /// the item untouched. With overwrite true, name clashes use NAME_OVERWRITE; otherwise
        /// NAME_COLLISION_EXCEPTION is passed to the native merge.
        /// </summary>
        public unsafe DataItem mergeFrom(DataItem from, [MarshalAs(UnmanagedType.U1)] bool overwrite)
        {
            if (from == null)
            {
                return this;
            }
            if (!this.m_pItem->isDir())
            {
                return this;
            }
            CCplDataItem* ptr = from.m_pItem;
            CCplDataDir.MergeMode mergeMode = overwrite ? CCplDataDir.MergeMode.NAME_OVERWRITE : CCplDataDir.MergeMode.NAME_COLLISION_EXCEPTION;
            this.m_pItem->getDir()->merge(ptr->getDir(), mergeMode);
            return this;
        }

        public DataItem mergeFrom(DataItem from)
        {
            return this.mergeFrom(from, false);
        }

        /// <summary>
        /// A no-op for non-directory items. The flag is passed straight to the native sort, and the
        /// parameterless overload passes false.
        /// </summary>
        public unsafe DataItem sort([MarshalAs(UnmanagedType.U1)] bool all)
        {
            if (!this.m_pItem->isDir())
            {
                return this;
            }
            this.m_pItem->getDir()->sort(all);
            return this;
        }

        public DataItem sort()
        {
            return this.sort(false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isDir()
        {
            return m_pItem->isDir();
        }

        ~DataItem()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches end in FreeNative, the disposing one through Release.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Release();
                return;
            }
            FreeNative();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
