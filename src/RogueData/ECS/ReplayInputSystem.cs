/*
 * During a replay, takes the next recorded input id and passes it to the screen input manager as a
 * button press. IsNewTurn is cleared first. It is set again only when the button was handled and
 * counts as a turn, which also adds one to the player's action count. A negative id replays
 * nothing.
 */
using RogueCore.Services;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class ReplayInputSystem : RogueUpdateSystem
	{
		private readonly Inputs _inputs;
		private readonly ScreenInputManager _inputManager;

		public ReplayInputSystem(IRogueGame game)
			: base(game, EcsMatcherType.All, typeof(KeyboardInput))
		{
			_inputs = Nez.Core.services.GetService<Inputs>();
			_inputManager = Nez.Core.services.GetService<ScreenInputManager>();
		}

		protected override void Process(IRogueEntity entity)
		{
			if (!Game.IsReplay)
				return;

			Game.IsNewTurn = false;
			var inputId = Game.GetNextRecordedInput();
			if (inputId >= 0)
			{
				var button = _inputs.GetButton(inputId);
				button.Press();
				if (_inputManager.HandleButton(button, _inputs, entity) && button.CountsAsNewTurn)
				{
					Game.IsNewTurn = true;

					// Have to handle this here until multiple actions
					Game.Player.GetComponent<Player>().NumActions += 1;
				}
			}
		}
	}
}
