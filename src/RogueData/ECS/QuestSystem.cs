/*
 * Registers each quest it meets by Id and shows quest messages. A quest flagged ShowMessage, for
 * example by the player walking into it, opens a window and pauses the game. A Confirm or Cancel
 * press closes the window; a NotStarted quest is started at that point by giving the player a
 * QuestTracker. Each update, an entity's trackers are checked against its inventory, and a fetch
 * quest completes when it holds an item with a matching QuestTarget. CheckForAcceptQuest is called
 * both from button subscriptions and from Process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelriTec;
using RogueCore;
using RogueCore.Services;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class QuestSystem : RogueSystem
	{
		private readonly Inputs _inputs;

		/// <summary>
		/// CheckForQuestTracker looks quests up here, so a tracker's quest must have been
		/// registered before, or the indexer throws KeyNotFoundException.
		/// </summary>
		private readonly Dictionary<string, Quest> _questsById = new Dictionary<string, Quest>();

		public QuestSystem(IRogueGame game)
			: base(game, EcsMatcherType.Any, typeof(Quest), typeof(QuestTracker))
		{
			_inputs = Nez.Core.services.GetService<Inputs>();
			// Both buttons call the same handler, which checks for itself which inputs are
			// pressed.
			_inputs.GetButton((int)RogueInputs.Confirm).Subscribe(CheckForAcceptQuest);
			_inputs.GetButton((int)RogueInputs.Cancel).Subscribe(CheckForAcceptQuest);
		}

		protected override void Process(IRogueEntity entity)
		{
			CheckForQuest(entity);
			CheckForQuestTracker(entity);
		}

		private void CheckForQuest(IRogueEntity entity)
		{
			var quest = entity.GetComponent<Quest>();
			if (quest == null)
				return;

			if (!_questsById.ContainsKey(quest.Id))
				_questsById.Add(quest.Id, quest);

			// While the game is paused the window is not opened again; the else branch instead
			// waits for the press that closes it.
			if (quest.ShowMessage && !Game.IsPaused)
			{
				var messages = new List<string>();
				if (quest.ProgressState == QuestProgress.NotStarted)
					messages.Add(quest.StartMessage ?? "Need 'Start' message");
				else if (quest.ProgressState == QuestProgress.Started)
					messages.Add(quest.IsStartedMessage ?? "Need 'Is started' message");
				else if (quest.ProgressState == QuestProgress.Completed)
					messages.Add(quest.IsCompletedMessage ?? "Need 'Is completed' message");

				Game.ShowInfoWindow(messages, entity.GetScreenPosition().ToVector2(), WindowLifetime.UntilClosed);
				Game.IsPaused = true;
			}
			else
			{
				CheckForAcceptQuest();
			}
		}

		private void CheckForAcceptQuest()
		{
			var questsShowingMessage = _questsById.Values.Where(q => q.ShowMessage);
			// Nothing happens unless some quest is showing a message and Everything or Cancel is
			// pressed. All quests showing a message are then closed together and the game is
			// unpaused.
			if (questsShowingMessage.Any())
				if (_inputs.Everything.IsPressed() || _inputs.Cancel.IsPressed())
				{
					foreach (var quest in questsShowingMessage)
					{
						// Only a NotStarted quest is accepted; closing a Started or Completed message
						// just dismisses it. Cancel accepts too.
						if (quest.ProgressState == QuestProgress.NotStarted)
						{
							var questTracker = quest.CreateQuestTracker();
							Game.Player.AddComponent(questTracker);
							quest.ProgressState = QuestProgress.Started;
						}
						quest.ShowMessage = false;
					}
					Game.HideInfoWindow();
					Game.IsPaused = false;
				}
		}

		private void CheckForQuestTracker(IRogueEntity entity)
		{
			var questTrackers = entity.GetComponents<QuestTracker>(false);
			if (questTrackers.IsEmpty())
				return;

			// An entity with quest trackers must have an Inventory at this point.
			var questTargets = entity.GetComponent<Inventory>().GetItems().Select(e => e.GetComponent<QuestTarget>()).WhereNotNull().ToHashSet();

			foreach (var questTracker in questTrackers)
			{
				var quest = _questsById[questTracker.QuestId];
				// Only Fetch quests are checked here; quests of any other type are left unchanged.
				if (quest.Type == QuestType.Fetch)
				{
					var questTarget = questTargets.FirstOrDefault(qt => qt.QuestId == quest.Id);
					if (questTarget != null)
					{
						entity.LogMessage(entity.DisplayName() + " has found the '" + questTarget.Entity.DisplayName() + "' for the '" + quest.DisplayName + "' quest!");
						quest.ProgressState = QuestProgress.Completed;
						// The QuestTarget is removed so the item cannot complete the quest again;
						// the item itself stays in the inventory.
						questTarget.Entity.RemoveComponent(questTarget);
					}
				}
			}
		}
	}
}
