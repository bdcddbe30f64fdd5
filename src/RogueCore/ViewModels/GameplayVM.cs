/*
 * Feeds the gameplay screen. Each Update refreshes the player view model, copies every pending log
 * message from all Log components into LogMessages, and then clears those logs so no message is
 * copied twice. Any change to LogMessages pulses ScrollAction, so the bound view scrolls to the
 * newest line. The base class's Windows collection is hidden by HideWindows and disposed by
 * Dispose.
 */
namespace RogueCore.ViewModels
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using EmptyKeys.UserInterface.Designer;
    using MelriTec.Extensions;
    using RogueCore.UI;
    using RogueData.ECS;
    using RogueData.Interfaces;

    #endregion

    public class GameplayVM : RogueViewModelBase, IUpdatableViewModel, IDisposable
    {
        /// <summary>
        /// Messages are only ever appended here, never removed.
        /// </summary>
        private readonly ObservableCollection<string> _logMessages = new ObservableCollection<string>();

        #region Constructors and Destructors

        public GameplayVM()
        {
            this._logMessages.CollectionChanged += this.LogMessagesChanged;
        }
        #endregion
        #region Public Properties

        public ICollection<string> LogMessages => this._logMessages;

        #endregion
        #region Fields

        private CharacterVM _playerVm;

        private ScrollViewerAction _scrollAction;

        #endregion
        #region Public Properties

        public CharacterVM PlayerVm
        {
            get
            {
                return this._playerVm;
            }

            set
            {
                this.SetProperty(ref this._playerVm, value, nameof(this.PlayerVm));
            }
        }

        public ScrollViewerAction ScrollAction
        {
            get
            {
                return this._scrollAction;
            }

            set
            {
                this.SetProperty(ref this._scrollAction, value, nameof(this.ScrollAction));
            }
        }
        #endregion
        #region Public Methods

        public virtual void Update()
        {
            // PlayerVm may be unset, in which case only the logs are processed.
            this.PlayerVm?.Update();

            // Materialized once so that the same Log components are both read and cleared.
            List<Log> logs = this._game.EcsManager.GetComponentsOfType<Log>().ToList();

            // Debug messages pass only when settings Debug is on. Messages from all logs are
            // merged and sorted by Index. For example, index 3 from one log and indexes 1 and 2
            // from another come out as 1, 2, 3.
            foreach (LogMessage message in logs.SelectMany(l => l.Messages).Where(m => !m.IsDebugMessage || this._settings.Debug).OrderBy(m => m.Index).ToList())
            {
                this.LogMessages.Add(message.Text);
            }

            foreach (Log log in logs)
            {
                // Clearing happens after copying, so filtered-out debug messages are cleared too
                // and never shown.
                log.ClearMessages();
            }
        }

        public void HideWindows()
        {
            foreach (IRogueWindow window in Windows)
            {
                window.Hide();
            }
        }

        #endregion

        private void LogMessagesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Setting ScrollToEnd and then StopScroll sends the view a one-shot scroll. It also
            // returns the property to StopScroll, so the next message changes it again.
            this.ScrollAction = ScrollViewerAction.ScrollToEnd;
            this.ScrollAction = ScrollViewerAction.StopScroll;
        }
        public void Dispose()
        {
            // Only windows that implement IDisposable are disposed. The rest are left alone.
            foreach (IDisposable window in Windows.OfType<IDisposable>())
            {
                window.Dispose();
            }
        }
    }
}
