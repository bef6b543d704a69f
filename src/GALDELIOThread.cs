using System;
using System.Threading;

/// <summary>
/// Worker thread that calls OnThreadDelegateObjParam with the parameter given to Start; it can be
/// started again once the call has returned.
/// </summary>
class GALDELIOThread : IDisposable
{
    /// <summary>The work of the thread</summary>
    public delegate void ThreadDelegateObjParam(object oParam);

    /// <summary>Called on the thread with the start parameter</summary>
    public event ThreadDelegateObjParam OnThreadDelegateObjParam;

    private volatile bool m_bRunning = false;
    private uint m_nFinishTimeout = 0;
    private ManualResetEvent m_evFinished = new ManualResetEvent(true);
    private Thread m_oThread = null;

    /// <summary>
    /// Starts the thread; false when it still runs. nFinishTimeout is how long Dispose waits for
    /// the running work, bWaitStarted returns only once the thread has begun.
    /// </summary>
    public bool Start(bool bIsBackground, uint nFinishTimeout, bool bWaitStarted, object oParam)
    {
        ManualResetEvent evStarted = new ManualResetEvent(false);

        lock (m_evFinished)
        {
            if (m_bRunning)
                return false;

            m_bRunning = true;
            m_evFinished.Reset();
        }

        m_nFinishTimeout = nFinishTimeout;

        Thread oThread = new Thread(() =>
        {
            evStarted.Set();
            try
            {
                ThreadDelegateObjParam pWork = OnThreadDelegateObjParam;
                if (pWork != null)
                    pWork(oParam);
            }
            finally
            {
                m_bRunning = false;
                m_evFinished.Set();
            }
        });
        oThread.IsBackground = bIsBackground;
        m_oThread = oThread;
        oThread.Start();

        if (bWaitStarted)
            evStarted.WaitOne();

        return true;
    }

    /// <summary>True from Start until the work has returned</summary>
    public bool IsThreadRunning()
    {
        return m_bRunning;
    }

    /// <summary>True when called from the thread's own work (which cannot wait for itself)</summary>
    public bool IsCurrentThread()
    {
        return Thread.CurrentThread == m_oThread;
    }

    /// <summary>Waits up to nTimeout ms for the work to return; true when it has</summary>
    public bool WaitForThreadFinish(int nTimeout)
    {
        return m_evFinished.WaitOne(nTimeout);
    }

    /// <summary>Waits for running work up to the timeout given to Start</summary>
    public void Dispose()
    {
        WaitForThreadFinish((int)m_nFinishTimeout);
        GC.SuppressFinalize(this);
    }
}
