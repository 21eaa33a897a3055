/*
 * Keeps an ordered list of FormSettings that callers can read by position or by Id. Add either
 * appends or inserts at the front. The Id lookup and Remove both scan the list from the front and
 * act on the first match. Duplicate Ids are not prevented, so a later entry with the same Id
 * cannot be reached by Id while an earlier one is present.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    [ComVisible(false)]
    public sealed class FormSettingsCollection : IPlugInSettingsCollection
    {
        // 属性参数集合
        private readonly Collection<FormSettings> _collection;

        /// <summary>
        /// 属性设置集合类
        /// </summary>
        internal FormSettingsCollection()
        {
            _collection = new Collection<FormSettings>();
        }

        /// <summary>
        /// 获得属性的数量
        /// </summary>
        public int Count
        {
            get
            {
                return _collection.Count;
            }
        }

        /// <summary>
        /// 根据序号获取属性的集合
        /// </summary>
        public IPlugInSettings this[int index]
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException from Collection<T>.
            get { return _collection[index]; }
        }

        /// <summary>
        /// 根据属性的Guid获取属性
        /// </summary>
        public IPlugInSettings this[Guid id]
        {
            get
            {
                // Linear scan: returns the first entry with a matching Id, or null when none
                // matches.
                foreach (FormSettings fs in _collection)
                {
                    if (fs.Id == id)
                    {
                        return fs;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 添加属性
        /// </summary>
        /// <param name="fs">属性信息.</param>
        public void Add(FormSettings fs)
        {
            Add(fs, false);
        }

        /// <summary>
        /// 添加一个属性
        /// </summary>
        /// <param name="fs">属性类.</param>
        /// <param name="first">如果为<c>true</c>, 则设置为第一个, 否则设置为最后一个.</param>
        public void Add(FormSettings fs, bool first)
        {
            if (first)
            {
                // Inserting at 0 shifts every existing entry one position up, so earlier indexes
                // then refer to different entries.
                _collection.Insert(0, fs);
            }
            else
            {
                _collection.Add(fs);
            }
        }

        /// <summary>
        /// 移除属性
        /// </summary>
        /// <param name="guid">属性的Guid.</param>
        internal void Remove(Guid guid)
        {
            foreach (FormSettings fs in _collection)
            {
                if (fs.Id == guid)
                {
                    _collection.Remove(fs);
                    // The break is required: after Remove, the foreach enumerator would throw
                    // InvalidOperationException on its next step. It also limits removal to the
                    // first entry with that Id.
                    break;
                }
            }
        }
    }
}
