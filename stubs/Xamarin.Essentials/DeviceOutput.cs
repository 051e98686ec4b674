// Stand-in for the Xamarin.Essentials library: where the stand-in device reports what it would show.
using System;
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    /// <summary>
    /// A list of what the device was asked to open, safe to add to from any thread. Each entry is
    /// also printed to the console.
    /// </summary>
    internal sealed class DeviceOutput<T>
    {
        readonly object locker = new object();
        readonly List<T> items = new List<T>();

        public void Add(T item, string message)
        {
            lock (locker)
            {
                items.Add(item);
            }
            Console.WriteLine(message);
        }

        public IReadOnlyList<T> Snapshot()
        {
            lock (locker)
            {
                return items.ToArray();
            }
        }
    }
}
