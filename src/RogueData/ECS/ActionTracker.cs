/*
 * Keeps a bounded trail of an entity's recent positions and the id of whatever last attacked it.
 * The trail length is read once from the registered RogueSettings service when the tracker is
 * built, so that service must exist first. AddPosition drops the oldest point once the queue is
 * full.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Nez;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;


namespace RogueData.ECS
{
    public class ActionTracker : RogueComponent
    {
        private readonly int _movementTrailLength;
        private readonly Queue<Point> _previousPositions;

        public ActionTracker()
        {
            _movementTrailLength = Core.services.GetService<RogueSettings>().MovementTrailLength;
            _previousPositions = new Queue<Point>(_movementTrailLength);
        }

        public Guid AttackedByEntityId { get; set; }

        public IReadOnlyCollection<Point> PreviousPositions => _previousPositions;

        public void AddPosition(Point position)
        {
            // With a length of 3, adding A, B, C and then D leaves B, C, D.
            if (_previousPositions.Count == _movementTrailLength)
            {
                _previousPositions.Dequeue();
            }

            _previousPositions.Enqueue(position);
        }
    }

    public static class ActionTrackerExtensions
    {
        public static IRogueEntity AttackedByEntity(this ActionTracker tracker) => tracker.AttackedByEntityId.TryGetEntity();
    }
}
