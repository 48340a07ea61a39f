/*
 * A thread-safe FIFO of ProtoMessage objects whose Dequeue blocks the caller until another thread
 * enqueues, with a monitor on the queue instance guarding every operation.
 */
using System.Collections.Generic;
using System.Threading;

namespace ProjectL.Utils {
    class BlockingDequeueProtoMessageQueue {
        private Queue<ProtoMessage> q = new Queue<ProtoMessage>();

        public BlockingDequeueProtoMessageQueue() {
        }

        public ProtoMessage Dequeue() {
            lock (this) {
                // This is a loop rather than an if because Wait gives up the lock while it sleeps,
                // so the count is checked again once the lock is held.
                while (q.Count == 0) {
                    Monitor.Wait(this);
                }
                return q.Dequeue();
            }
        }

        public void Enqueue(ProtoMessage msg) {
            lock (this) {
                q.Enqueue(msg);
                Monitor.Pulse(this);
            }
        }

        public void Clear() {
            lock (this) {
                q.Clear();
            }
        }
    }
}
