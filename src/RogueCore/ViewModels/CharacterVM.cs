/*
 * Presents a game entity's attack, defense, health, speed and description as bindable properties.
 * The constructor reads all five. Update refreshes only the four numbers, and only while the
 * entity is alive, so a dead character keeps its last shown values. The description is read once
 * and never refreshed.
 */
namespace RogueCore.ViewModels
{
    using RogueData.ECS;
    using RogueData.Extensions;
    using RogueData.Interfaces;

    public class CharacterVM : RogueViewModelBase
    {
        public CharacterVM(IRogueEntity character)
        {
            this.Character = character;
            this.Initialize();
        }

        public IRogueEntity Character { get; }
        
        public virtual void Update()
        {
            // After death the attribute values stay frozen at their last values.
            if (this.Character.IsAlive())
            {
                this.SetAttributes();
            }
        }

        #region Fields

        private int _attack;

        private int _defense;

        private int _health;

        private int _speed;

        private string _description;

        #endregion

        #region Public Properties

        public int Attack
        {
            get
            {
                return this._attack;
            }

            set
            {
                // Going through SetProperty notifies bindings of the change, as the other setters
                // here do.
                this.SetProperty(ref this._attack, value, nameof(this.Attack));
            }
        }

        public int Defense
        {
            get
            {
                return this._defense;
            }

            set
            {
                this.SetProperty(ref this._defense, value, nameof(this.Defense));
            }
        }

        public int Health
        {
            get
            {
                return this._health;
            }

            set
            {
                this.SetProperty(ref this._health, value, nameof(this.Health));
            }
        }

        public int Speed
        {
            get
            {
                return this._speed;
            }

            set
            {
                this.SetProperty(ref this._speed, value, nameof(this.Speed));
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }

            set
            {
                this.SetProperty(ref this._description, value, nameof(this.Description));
            }
        }
        #endregion

        #region Methods

        private void SetAttributes()
        {
            // The totals come from extension methods on the entity and are recomputed on every
            // call.
            this.Attack = Character.TotalAttack();
            this.Defense = Character.TotalDefense();
            this.Health = Character.TotalHealth();
            this.Speed = Character.TotalSpeed();
        }

        private void Initialize()
        {
            // Description is set only here, at construction.
            this.Description = Character.DisplayText();
            this.SetAttributes();
        }
        #endregion
    }
}
