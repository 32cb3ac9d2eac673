using System;

namespace TCS.Desk.Code.Helpers
{
    /// <summary>Handles a change of state of a FormStateMachine.</summary>
    public delegate void ChangedStatusEventHandler<T>(FormStateMachine<T> sender, StatusEventArgs<T> e);

    /// <summary>The arguments of StatusChanged.</summary>
    public class StatusEventArgs<T> : EventArgs
    {
    }

    /// <summary>
    /// Holds the state of a form (for example which side of a card is shown) and tells the form
    /// when it changes, so that the form sets its controls in one place.
    /// </summary>
    public class FormStateMachine<T>
    {
        private T m_FormState;

        public event ChangedStatusEventHandler<T> StatusChanged;

        public FormStateMachine(T initialState)
        {
            m_FormState = initialState;
        }

        /// <summary>Setting a different state raises StatusChanged.</summary>
        public T FormState
        {
            get { return m_FormState; }
            set
            {
                bool changed = !Equals(m_FormState, value);
                m_FormState = value;
                if (changed) SetFormState(false);
            }
        }

        /// <summary>Applies the current state again: raises StatusChanged unless silent.</summary>
        public void SetFormState(bool silent)
        {
            if (!silent && StatusChanged != null)
                StatusChanged(this, new StatusEventArgs<T>());
        }
    }
}
