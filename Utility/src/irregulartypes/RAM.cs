/*
 * Models a sparse memory image as a sorted list from uint addresses to byte values, with MIN_ADDR
 * and MAX_ADDR tracking the lowest and highest address added. Bytes are stored through Add or
 * AddRange, then found by content or read back by address. The pattern searches walk the list by
 * sorted position, so a match can span entries whose addresses are not consecutive. The GetData
 * overloads and CanGetRange look up each address one by one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace irregulartypes
{
    [Serializable]
    public class RAM : SortedList
    {
        /// <summary>
        /// The bounds start inverted so the first Add sets both. They only widen and are not
        /// narrowed when entries are removed.
        /// </summary>
        public uint MIN_ADDR = 0xFFFFFFFE;
        public uint MAX_ADDR = 0;
        /// <summary>
        /// Keys must be boxed uint values because of the casts. An existing address is overwritten
        /// instead of throwing as SortedList.Add would.
        /// </summary>
        public override void Add(object key, object value)
        {
            if (MIN_ADDR > (uint)key) MIN_ADDR = (uint)key;
            if (MAX_ADDR < (uint)key) MAX_ADDR = (uint)key;
            if (ContainsKey(key))
                Remove(key);
            base.Add(key, value);
        }
        public void AddRange(uint addr,List<byte> data)
        {
            // Writes the bytes to consecutive addresses starting at addr.
            foreach (byte x in data)
                Add(addr++, x);
        }

        public uint GetAddressOf(List<byte> data)
        {
            if (Count == 0) return uint.MaxValue;
            // Returns early when the pattern's first byte appears nowhere. data must hold at least
            // one byte.
            int index = IndexOfValue(data[0]);
            if (index < 0) return uint.MaxValue;
            for (int i = 0; i <= Count - data.Count;i++)
            {
                var ret_val = (byte)GetByIndex(i);
                for (int j = 0; j < data.Count && ret_val == data[j]; j++ )
                {
                    if (j == data.Count - 1)
                    {
                        // With j equal to data.Count - 1 the index reduces to i, so the key of the
                        // first matching entry is returned. uint.MaxValue means no match.
                        return (uint)GetKey(i+j-data.Count + 1);
                    }
                    ret_val = (byte)GetByIndex(i + j + 1);
                }
            }
            return uint.MaxValue;
        }
        public List<uint> GetAddressOf(List<byte> data,int offset)
        {
            List<uint> list = new List<uint>();


            if (Count == 0) return null;
            int index = IndexOfValue(data[0]);
            if (index < 0) return null;
            for (int i = 0; i < Count; i++)
            {
                var ret_val = (byte)GetByIndex(i);
                // The Count >= i + data.Count test stops a match from running past the last entry.
                // Every match is collected, not just the first.
                for (int j = 0; j < data.Count && ret_val == data[j]&&Count>=i+data.Count; j++)
                {
                    // offset moves the reported entry by that many positions in the sorted list,
                    // not by address. Null means the memory is empty or the first byte is absent,
                    // while an empty list means no full match.
                    if (j == data.Count - 1)
                        list.Add((uint)GetKey(i+j-data.Count+1+offset));
                    else
                        ret_val = (byte)GetByIndex(i + j + 1);
                }
            }
            return list;
        }

        public List<byte> GetData(List<byte> lable, int data_length, int lable_offset)
        {
            List<byte> data = new List<byte>();
            uint addr = GetAddressOf(lable);
            if (addr == uint.MaxValue) return null;
            for (int i = 0; i < data_length; i++)
            {
                try {
                    // Reads from the label's address plus lable_offset. A missing address makes
                    // IndexOfKey return -1 and GetByIndex throw, so the whole result is null.
                    uint this_addr = (uint)(addr + lable_offset + i);
                    var ret_val = (byte)GetByIndex(IndexOfKey(this_addr));
                    data.Add(ret_val);
                }
                catch {
                    return null;
                }
            }
            return data;
        }
        public List<byte> GetData(uint addr,int data_length)
        {
            List<byte> data = new List<byte>();
            for (int i = 0; i < data_length;i++ )
            {
                try
                {
                    uint this_addr = (uint)(addr+i);
                    // Every address in the span must exist or the result is null, never a partial
                    // list.
                    var ret_val = (byte)GetByIndex(IndexOfKey(this_addr));
                    data.Add(ret_val);
                }
                catch
                {
                    return null;
                }
            }
            return data;
        }

        public uint CanGetRange(uint addr,uint length)
        {
            uint size = 0;
            // Counts present addresses from addr up to the first gap. For example, keys 10, 11 and
            // 13 with addr 10 and length 4 give 2.
            for (uint i = addr; i < addr + length; i++)
            {
                if (!ContainsKey(i))
                    return size;
                size++;
            }
            return size;
        }
        
    }
}
