/*
 * Adds two throttled mouse events to a Canvas. MouseLag fires on movement at most once per 100 ms,
 * and MouseHover fires once the pointer has stayed still for the system hover time. Every move
 * stores the latest event arguments, but the timer restarts only when MouseLag fires, so
 * MouseHover carries the arguments of the last move.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace PlantSimMngdUI
{
/// <summary>
/// MouseHoverCanvas class
/// </summary>
public class MouseHoverCanvas : Canvas
{
#region Event

// MouseLag event declaration
public event MouseEventHandler MouseLag;
// MouseLag event raiser
protected void raise_MouseLag(Object sender, MouseEventArgs e)
{
    var handler = MouseLag;
    if (handler != null)
    {
        handler(sender, e);
    }
}

// MouseHover event declaration
public event MouseEventHandler MouseHover;
// MouseHover event raiser
protected void raise_MouseHover(Object sender, MouseEventArgs e)
{
    var handler = MouseHover;
    if (handler != null)
    {
        handler(sender, e);
    }
}

#endregion
#region Private

private DispatcherTimer m_timer;
private Object m_sender;
private MouseEventArgs m_eventArgs;
private int m_nextTickCount;

private void OnMouseMove(Object sender, MouseEventArgs e)
{
    m_sender = sender;
    m_eventArgs = e;

    int tickCount = Environment.TickCount;
    // The test uses a difference, so it still holds when Environment.TickCount wraps past
    // int.MaxValue. Moves within 100 ms of the last raise only update the stored arguments.
    if (tickCount - m_nextTickCount > 0) // Wraps with the tick count.
    {
        m_nextTickCount = tickCount + 100;

        m_timer.Stop();
        m_timer.Start();

        raise_MouseLag(m_sender, m_eventArgs);
    }
}

private void OnMouseLeave(Object sender, MouseEventArgs e)
{
    // Stopping here means no MouseHover is raised after the pointer leaves.
    m_timer.Stop();
}

private void OnTick(Object sender, EventArgs e)
{
    // Stopped so MouseHover is raised once per pause rather than on every interval.
    m_timer.Stop();

    raise_MouseHover(m_sender, m_eventArgs);
}

#endregion
#region Public

/// <summary>
/// MouseHoverCanvas constructor
/// </summary>
public MouseHoverCanvas()
{
    m_timer = new DispatcherTimer();
    m_timer.Tick += OnTick;
    m_timer.Interval = SystemParameters.MouseHoverTime;
    m_nextTickCount = Environment.TickCount;

    this.MouseMove += new MouseEventHandler(OnMouseMove);
    this.MouseLeave += new MouseEventHandler(OnMouseLeave);
}

#endregion

}   // MouseHoverCanvas

}   // Namespace PlantSimMngdUI
