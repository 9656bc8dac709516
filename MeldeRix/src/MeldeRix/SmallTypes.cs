using System;
using System.Collections.Generic;

namespace MeldeRix.Util
{
    /// <summary>
    /// Keeps the first exception of a background thread until the owner rethrows it.
    /// </summary>
    public class ExceptionCache
    {
        private Exception m_exception;

        public void Add(Exception exception)
        {
            lock (this)
            {
                if (m_exception == null)
                {
                    m_exception = exception;
                }
            }
        }

        public void ThrowIfAny()
        {
            Exception e;
            lock (this)
            {
                e = m_exception;
                m_exception = null;
            }
            if (e != null)
            {
                throw new AggregateException(e);
            }
        }
    }
}

namespace MeldeRix
{
    /// <summary>
    /// A one-to-one map that is looked up from either side.
    /// </summary>
    public class DualDictionary<T1, T2>
    {
        private readonly Dictionary<T1, T2> m_forward = new Dictionary<T1, T2>();
        private readonly Dictionary<T2, T1> m_backward = new Dictionary<T2, T1>();

        public void Add(T1 first, T2 second)
        {
            m_forward.Add(first, second);
            m_backward.Add(second, first);
        }

        public bool TryGetByFirst(T1 first, out T2 second) { return m_forward.TryGetValue(first, out second); }

        public bool TryGetBySecond(T2 second, out T1 first) { return m_backward.TryGetValue(second, out first); }
    }

    /// <summary>The machine axes moved by one arm or turret.</summary>
    [Serializable]
    public class ArmOrTurretAxisGroup
    {
        public string Name;
        public List<string> AxisNames = new List<string>();
    }

    /// <summary>The machine axes turned by one spindle.</summary>
    [Serializable]
    public class SpindleAxisGroup
    {
        public string Name;
        public List<string> AxisNames = new List<string>();
    }

    /// <summary>A pair of machine parts whose contact is not reported, and when.</summary>
    [Serializable]
    public class PairAndKindOfIgnorance
    {
        public string First;
        public string Second;
        public bool OnlyDuringRapidMoves;
    }

    /// <summary>Attributes of a machine (IOF) move.</summary>
    [Serializable]
    public class IOFMoveAttributes
    {
        public MoveType Type;
        public int StreamId;
    }

    /// <summary>Runs work on a chosen thread (UI or simulation), handed in by the host.</summary>
    public interface IDispatcher
    {
        void Invoke(Action action);
    }

    /// <summary>Labels that can be picked in the scene, handed in by the host.</summary>
    public interface ILabelHandler
    {
    }

    /// <summary>Display attributes of the machine model, handed in by the host.</summary>
    public interface IMachineDisplayAttributes
    {
    }

    /// <summary>A stock that can be picked.</summary>
    public interface IPickableStock
    {
    }

    /// <summary>Labels of a verifier, handed in by the host.</summary>
    public interface IVerifyLabelHandler
    {
    }
}
