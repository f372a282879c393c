using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Messaging;
using System.Net.Sockets;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;

using log4net;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The C# compiler looks up an attribute with exactly this name and namespace to mark methods
    /// declared with a this parameter, so defining it here lets the extension methods below compile
    /// where no such type is otherwise available.
    /// </summary>
    public class ExtensionAttribute : Attribute { }
}

namespace System
{
    /// <summary>
    /// Single-argument delegate used as the selector and extractor type below; in makes the
    /// parameter contravariant and out makes the result covariant.
    /// </summary>
    public delegate TResult Func<in TParam, out TResult>(TParam param);
}

namespace System.Linq
{
    static class Enumerable
    {
        /// <summary>
        /// Because this method uses yield return, its whole body, null checks included, runs only
        /// when the result is first enumerated, so a null argument throws then rather than at the
        /// call.
        /// </summary>
        public static IEnumerable<TResult> Select<TInput, TResult>(this IEnumerable<TInput> source, Func<TInput, TResult> selector)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (selector == null)
            {
                throw new ArgumentNullException("selector");
            }

            foreach (var value in source)
            {
                yield return selector(value);
            }
        }

        public static int Min(this IEnumerable<int> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            int min = 0;
            // The flag separates an empty source from one whose minimum really is 0; for {3, -1,
            // 5} the first value sets min to 3, then -1 replaces it.
            bool initialized = false;

            foreach (int value in source)
            {
                if (initialized)
                {
                    if (value < min)
                    {
                        min = value;
                    }
                }
                else
                {
                    min = value;
                    initialized = true;
                }
            }

            // An empty sequence has no minimum, so it throws instead of returning the placeholder
            // 0.
            if (!initialized)
            {
                throw new ArgumentException("source");
            }

            return min;
        }

        public static int Max(this IEnumerable<int> source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            int max = 0;
            // Same first-value scheme as Min, with the comparison reversed.
            bool initialized = false;

            foreach (int value in source)
            {
                if (initialized)
                {
                    if (value > max)
                    {
                        max = value;
                    }
                }
                else
                {
                    max = value;
                    initialized = true;
                }
            }

            if (!initialized)
            {
                throw new ArgumentException("source");
            }

            return max;
        }

        /// <summary>
        /// Projects each item through Select, then takes the smallest; a null source only throws
        /// once Min starts enumerating, and an empty one throws ArgumentException.
        /// </summary>
        public static int Min<T>(this IEnumerable<T> source, Func<T, int> extractor)
        {
            return Enumerable.Min(Enumerable.Select<T, int>(source, extractor));
        }

        public static int Max<T>(this IEnumerable<T> source, Func<T, int> extractor)
        {
            return Enumerable.Max(Enumerable.Select<T, int>(source, extractor));
        }
    }
}
