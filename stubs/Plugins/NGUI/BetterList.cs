// Stand-in for NGUI: BetterList<T>, its growable list with a public buffer and size.
using System.Collections.Generic;

public class BetterList<T>
{
    public delegate int CompareFunc(T left, T right);

    public T[] buffer;
    public int size = 0;

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; ++i)
        {
            yield return buffer[i];
        }
    }

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length)
        {
            T[] grown = new T[buffer == null ? 32 : System.Math.Max(buffer.Length << 1, 32)];
            if (buffer != null && size > 0)
            {
                System.Array.Copy(buffer, grown, size);
            }
            buffer = grown;
        }
        buffer[size++] = item;
    }

    public void RemoveAt(int index)
    {
        if (buffer != null && index > -1 && index < size)
        {
            --size;
            buffer[index] = default(T);
            for (int b = index; b < size; ++b)
            {
                buffer[b] = buffer[b + 1];
            }
            buffer[size] = default(T);
        }
    }

    public void Sort(CompareFunc comparer)
    {
        if (size > 1)
        {
            System.Array.Sort(buffer, 0, size, Comparer<T>.Create((a, b) => comparer(a, b)));
        }
    }

    public void Clear()
    {
        size = 0;
    }
}
