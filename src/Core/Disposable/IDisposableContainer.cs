using System;

namespace Ace.Core.Disposable
{
    /// <summary>
    /// Keeps disposable objects to dispose them together
    /// </summary>
    public interface IDisposableContainer : IDisposable
    {
        /// <summary>
        /// Adds an object to dispose with the container
        /// </summary>
        void Add(IDisposable disposable);
    }
}
