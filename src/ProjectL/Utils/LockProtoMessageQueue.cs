/*
 * A lock-guarded FIFO of ProtoMessage objects that never blocks, so Dequeue on an empty queue
 * returns at once.
 */
using System.Collections.Generic;

namespace ProjectL.Utils {
    public class LockProtoMessageQueue {
        private Queue<ProtoMessage> q = new Queue<ProtoMessage>();

        public LockProtoMessageQueue() {
        }

        public ProtoMessage Dequeue() {
            lock (this) {
                if (q.Count > 0) {
                    return q.Dequeue();
                }
                // An empty queue gives null, so callers must poll and check, and an enqueued null
                // reads the same as empty.
                return null;
            }
        }

        public void Enqueue(ProtoMessage msg) {
            lock (this) {
                q.Enqueue(msg);
            }
        }

        public void Clear() {
            lock (this) {
                q.Clear();
            }
        }
    }
}
