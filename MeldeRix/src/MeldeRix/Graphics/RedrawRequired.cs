using System;
using System.Collections.Generic;

namespace MeldeRix.Graphics
{
    /// <summary>
    /// Something whose picture must be drawn again when it raises <see cref="RedrawRequired"/>.
    /// </summary>
    public interface IRedrawRequiredNotifier
    {
        event EventHandler RedrawRequired;
    }

    /// <summary>
    /// Gathers the redraw requests of the registered notifiers and passes them on as one event.
    /// </summary>
    public class RedrawRequiredBroadcaster : IRedrawRequiredNotifier
    {
        private readonly List<IRedrawRequiredNotifier> m_notifiers = new List<IRedrawRequiredNotifier>();

        public event EventHandler RedrawRequired;

        public void Register(IRedrawRequiredNotifier notifier)
        {
            lock (m_notifiers)
            {
                if (!m_notifiers.Contains(notifier))
                {
                    m_notifiers.Add(notifier);
                    notifier.RedrawRequired += Notifier_RedrawRequired;
                }
            }
        }

        public void Unregister(IRedrawRequiredNotifier notifier)
        {
            lock (m_notifiers)
            {
                if (m_notifiers.Remove(notifier))
                {
                    notifier.RedrawRequired -= Notifier_RedrawRequired;
                }
            }
        }

        public void TriggerRedrawRequired()
        {
            EventHandler handler = RedrawRequired;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void Notifier_RedrawRequired(object sender, EventArgs e)
        {
            TriggerRedrawRequired();
        }
    }
}
