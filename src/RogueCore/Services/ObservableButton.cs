using System;
using System.Collections.Generic;

namespace RogueCore.Services
{
    /// <summary>
    /// A logical button. Inputs sets its pressed state each frame and then raises its subscribers.
    /// </summary>
    public class ObservableButton
    {
        private readonly List<Action> _subscribers = new List<Action>();
        private readonly Func<bool> _isDown;
        private bool _isPressed;

        public ObservableButton(RogueInputs id, bool countsAsNewTurn, Func<bool> isDown)
        {
            Id = (int)id;
            CountsAsNewTurn = countsAsNewTurn;
            _isDown = isDown;
        }

        public int Id { get; }

        /// <summary>
        /// True for the buttons whose handled press ends the player's turn.
        /// </summary>
        public bool CountsAsNewTurn { get; }

        /// <summary>
        /// Whether the button was pressed this frame.
        /// </summary>
        public bool IsPressed()
        {
            return _isPressed;
        }

        /// <summary>
        /// Disposing the result removes the callback again.
        /// </summary>
        public IDisposable Subscribe(Action onPressed)
        {
            _subscribers.Add(onPressed);
            return new Subscription(() => _subscribers.Remove(onPressed));
        }

        /// <summary>
        /// Reads this frame's state. Inputs sets every button before it raises any.
        /// </summary>
        internal void Update()
        {
            _isPressed = _isDown();
        }

        internal void Raise()
        {
            if (_isPressed)
            {
                Press();
            }
        }

        /// <summary>
        /// Runs the subscribers as a press does; a replayed button comes through here. Callbacks
        /// run on a copy, so they may subscribe or unsubscribe.
        /// </summary>
        internal void Press()
        {
            foreach (Action subscriber in _subscribers.ToArray())
            {
                subscriber();
            }
        }

        private class Subscription : IDisposable
        {
            private readonly Action _unsubscribe;

            public Subscription(Action unsubscribe)
            {
                _unsubscribe = unsubscribe;
            }

            public void Dispose()
            {
                _unsubscribe();
            }
        }
    }
}
