using System.Collections.Generic;
using System.Threading;

public class BlockingQueue<T> {
    private readonly object t_lock;
    private readonly Semaphore sema_NotEmpty;
    private readonly Semaphore sema_NotFull;
    private readonly Queue<T> buf;

    private bool isValid;
    public BlockingQueue() {
        isValid = true;
        t_lock = new object();
        buf = new Queue<T>();
        // Both semaphores have a maximum of one, so at most one item sits between an add and its
        // take.
        sema_NotEmpty = new Semaphore(0, 1);
        sema_NotFull = new Semaphore(1, 1);
    }

    ~BlockingQueue() {
    }
    public void reset() {
        // A closed queue opens again empty, with its free slot back and no wake-up left over.
        if (isValid) return;
        lock (t_lock) {
            buf.Clear();
            isValid = true;
        }
        sema_NotEmpty.WaitOne(0);
        sema_NotFull.WaitOne(0);
        sema_NotFull.Release();
    }
    public void close() {
        // Close claims the free slot like add does when it is free, and wakes the taker. An item
        // still unread already wakes it, so close does not wait for a take that may never come. A
        // second close finds the queue closed already and returns.
        if (!isValid) return;
        bool claimed = sema_NotFull.WaitOne(0);
        lock (t_lock) {
            isValid = false;
            Monitor.Pulse(t_lock);
        }
        if (claimed) sema_NotEmpty.Release();
    }
    public void add(T item) {
        sema_NotFull.WaitOne();
        lock (t_lock) {
            buf.Enqueue(item);
            Monitor.Pulse(t_lock);
        }
        sema_NotEmpty.Release();
    }
    public T take() {
        sema_NotEmpty.WaitOne();
        T item;
        lock (t_lock) {
            while (isValid && buf.Count == 0) {
                Monitor.Pulse(t_lock);
                Monitor.Wait(t_lock);
            }
            item = buf.Dequeue();
            Monitor.Pulse(t_lock);
        }
        sema_NotFull.Release();
        return item;
    }
}
