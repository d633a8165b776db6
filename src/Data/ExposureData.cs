/*
 * Holds two queues of exposure items passed to SetData, which stores the caller's queue objects
 * themselves. Alongside them it keeps lock objects, a reset event and a processing flag shared
 * between threads. Only the processing flag is locked inside this class. The queues are not locked
 * here; SyncItemQueue and SyncReadyQueue are handed out for the code that touches them.
 */
using System;
using System.Collections.Generic;
using AT.ImageBinding;
using AT.Misc;
using AT.Products.Recipes;
using AT.Kernel;

namespace AT.Workflow.Data
{
    public class ExposureData : IDisposable
    {
        private readonly object syncItemQueue = new object();
        private readonly object syncReadyQueue = new object();
        private readonly object syncProcess = new object();

        private Queue<ExposureItem> itemQueue;
        private Queue<ExposureItem> readyQueue;
        private bool disposed;
        private PluginResetEvent initalResetEvent;
        private bool processing;

        public void SetData(Queue<ExposureItem> itemQ, Queue<ExposureItem> readyQ)
        {
            itemQueue = itemQ;
            readyQueue = readyQ;
        }

        public Queue<ExposureItem> ItemQueue
        {
            get { return itemQueue; }
        }

        public Queue<ExposureItem> ReadyQueue
        {
            get { return readyQueue; }
        }

        public bool IsEmpty
        {
            // Needs SetData first, and reads both counts without taking either queue lock.
            get { return itemQueue.Count + readyQueue.Count == 0; }
        }

        public object SyncItemQueue
        {
            get { return syncItemQueue; }
        }

        public object SyncReadyQueue
        {
            get { return syncReadyQueue; }
        }

        public PluginResetEvent InitialEvent
        {
            get { return initalResetEvent; }
            set { initalResetEvent = value; }
        }

        public bool Processing
        {
            get
            {
                lock (syncProcess)
                {
                    return processing;
                }
            }
            set
            {
                lock (syncProcess)
                {
                    processing = value;
                }
            }
        }

        public void Dispose()
        {
            // A second call returns at once. The first call clears the shared queues, so any
            // caller still holding them sees them empty.
            if (disposed) return;

            disposed = true;
            itemQueue.Clear();
            readyQueue.Clear();
        }
    }
}
