/*
 * Generic state machine over an enum-like TState. Register maps a state to a processor that
 * returns the next state, and each Update runs the processor for the current state. When the
 * returned state differs, StateChanged is called with the old and new states before Current moves
 * on, so overrides still see the old value in Current.
 */
namespace Assets.Scripts.Common.Services
{
    using System;
    using System.Collections.Generic;

    public abstract class AbstractStateService<TState>
        where TState : struct, IConvertible
    {
        #region Constructors

        protected AbstractStateService()
        {
            this.Processors = new Dictionary<TState, Func<TState, TState>>();
        }

        #endregion

        protected readonly Dictionary<TState, Func<TState, TState>> Processors;
        protected TState Current;

        public virtual void Register(TState state, Func<TState, TState> func)
        {
            this.Processors[state] = func;
        }

        public virtual void Update()
        {
            // A state with no processor is a resting state and Update leaves it unchanged; Current
            // starts at default(TState).
            if (this.Processors.ContainsKey(this.Current) == false)
            {
                return;
            }

            var processor = this.Processors[this.Current];
            TState returned = processor(this.Current);
            if (Current.Equals(returned))
            {
                return;
            }

            this.StateChanged(this.Current, returned);
            this.Current = returned;
        }

        public TState GetCurrent()
        {
            return this.Current;
        }

        public virtual void StateChanged(TState before, TState after)
        {
        }
    }
}
