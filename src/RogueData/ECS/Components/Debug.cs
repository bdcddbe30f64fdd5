/*
 * Draws a debug overlay for its entity each render: either a line to the entity's combat target,
 * or the A* path from the entity to a target picked by name among entities carrying DebugTarget.
 * The named target is looked up once, on the first render that needs it, then reused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Nez;
using RogueData.Helpers;
using RogueData.Interfaces;
using System;
using System.Linq;
using RogueData.Extensions;

namespace RogueData.ECS.Components
{
    public class Debug : RogueRenderableComponent
    {
        private readonly Color _debugColor;
        /// <summary>
        /// Resolved on first access and kept, so changing TargetEntityName afterwards has no
        /// effect.
        /// </summary>
        private readonly Lazy<IRogueEntity> _targetEntity;
        private readonly PathfinderHelper _pathfinderHelper = new PathfinderHelper();
        
        /// <summary>
        /// This is the Size to use when rendering shapes
        /// </summary>
        private int _tileSize;

        public Debug()
        {
            _debugColor = new Color(Color.Red, 0.5f);
            _targetEntity = new Lazy<IRogueEntity>(GetTargetEntity);
        }

        public string TargetEntityName { get; set; }

        public bool DrawAttackLine { get; set; }
        
        public override void Initialize()
        {
            // Tile size is read once here; render relies on Initialize having run first.
            _tileSize = Entity.Game.Settings.TileSize;
        }

        public override void render(Graphics graphics, Camera camera)
        {
            if (DrawAttackLine)
            {
                var combatTarget = Entity.GetComponent<Combat>()?.TargetId.TryGetEntity();
                // No Combat component or no resolvable target skips drawing for this frame.
                if (combatTarget == null) return;

                graphics.DrawLineBetween(Entity.Position,combatTarget.Position, _tileSize, _debugColor);
            }
            else
            {
                if (_targetEntity.Value == null) return;

                PathfinderHelper.RenderPoints(
                    _pathfinderHelper.AStarSearch(Entity, _targetEntity.Value).Select(c => c.Point).ToList(), _tileSize, 
                    Color.Yellow, graphics);
            }
        }

        private IRogueEntity GetTargetEntity()
        {
            var targetName = TargetEntityName;
            var debugTargets = Entity.Game.EcsManager.GetComponentsOfType<DebugTarget>();
            // The first DebugTarget whose entity name or taxonomy scores above zero against
            // TargetEntityName wins; none gives a null target.
            var target = debugTargets.FirstOrDefault(c => targetName.GetIdentifierScore(c.Entity.Name, c.Entity.Taxonomy) > 0);

            return target?.Entity;
        }
    }
}
