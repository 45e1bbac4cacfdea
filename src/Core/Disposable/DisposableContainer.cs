/*
 * Stacks disposables and disposes them last in, first out. Each item is popped before it is
 * disposed, so a second Dispose does nothing more, and an item that throws leaves the rest still
 * held.
 */
using System;
using System.Collections.Generic;

namespace Ace.Core.Disposable
{
    /// <summary>
    /// Disposes the added objects together, the last added first
    /// </summary>
    public class DisposableContainer : IDisposableContainer
    {
        private readonly Stack<IDisposable> _disposables = new Stack<IDisposable>();

        public void Add(IDisposable disposable)
        {
            _disposables.Push(disposable);
        }

        public void Dispose()
        {
            while (_disposables.Count > 0)
            {
                _disposables.Pop().Dispose();
            }
        }
    }
}
