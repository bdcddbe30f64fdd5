// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Nez
{
    public class Scene
    {
        public Color clearColor = Color.CornflowerBlue;
        public Camera camera;

        readonly List<Entity> _entities = new List<Entity>();
        readonly List<Renderer> _renderers = new List<Renderer>();

        public Scene()
        {
            var cameraEntity = new Entity("camera");
            cameraEntity.attachToScene(this);
            camera = cameraEntity.addComponent(new Camera());
            initialize();
        }

        public virtual void initialize()
        {
        }

        public virtual void update()
        {
            foreach (var entity in _entities.ToArray())
                entity.update();
        }

        public T addRenderer<T>(T renderer) where T : Renderer
        {
            // Ascending render order; equal orders keep insertion order.
            var index = _renderers.Count;
            while (index > 0 && _renderers[index - 1].renderOrder > renderer.renderOrder)
                index--;
            _renderers.Insert(index, renderer);
            return renderer;
        }

        internal void addEntity(Entity entity)
        {
            // The entity is added at once, and a second add of the same entity is ignored; Nez
            // queues new entities and adds them when the entity list next updates.
            if (!_entities.Contains(entity))
                _entities.Add(entity);
        }

        /// <summary>
        /// Only the camera origin is set here; Nez's begin also adds a DefaultRenderer when the
        /// scene has none.
        /// </summary>
        internal void begin()
        {
            var device = Core.graphicsDevice;
            if (device != null)
                camera.origin = new Vector2(device.Viewport.Width / 2f, device.Viewport.Height / 2f);
        }

        internal void render()
        {
            var device = Core.graphicsDevice;
            device.SetRenderTarget(null);
            device.Clear(clearColor);
            foreach (var renderer in _renderers.ToArray())
                renderer.render(this);
        }
    }

    public class Transform
    {
        public Vector2 position { get; set; }

        public void roundPosition()
        {
            position = new Vector2((float)System.Math.Round(position.X), (float)System.Math.Round(position.Y));
        }
    }

    public class Entity
    {
        internal readonly string name;
        public readonly Transform transform = new Transform();
        readonly List<Component> _components = new List<Component>();

        public Entity(string name)
        {
            this.name = name;
        }

        public T addComponent<T>(T component) where T : Component
        {
            // The component is stored at once, and onAddedToEntity is never called; Nez hands it
            // to the component list, which adds it on its next update and then calls
            // onAddedToEntity.
            component.entity = this;
            _components.Add(component);
            return component;
        }

        public T getComponent<T>() where T : Component
        {
            foreach (var component in _components)
                if (component is T found)
                    return found;
            return null;
        }

        public void attachToScene(Scene newScene)
        {
            newScene.addEntity(this);
        }

        /// <summary>
        /// Every IUpdatable component runs, in the order it was added; Nez skips disabled
        /// components and runs the rest sorted by updateOrder.
        /// </summary>
        internal void update()
        {
            foreach (var component in _components.ToArray())
                if (component is IUpdatable updatable)
                    updatable.update();
        }
    }

    public class Component
    {
        public Entity entity { get; internal set; }
    }

    public abstract class Collider : Component
    {
        public abstract RectangleF bounds { get; }
    }

    public class BoxCollider : Collider
    {
        readonly float _x, _y, _width, _height;

        public BoxCollider(float x, float y, float width, float height)
        {
            _x = x;
            _y = y;
            _width = width;
            _height = height;
        }

        // Follows the entity's position at the time of reading, in a scene or not.
        public override RectangleF bounds
        {
            get
            {
                var position = entity?.transform.position ?? Vector2.Zero;
                return new RectangleF(position.X + _x, position.Y + _y, _width, _height);
            }
        }
    }

    /// <summary>2D camera: screen = (world - position) * rawZoom + origin. Everything is computed on read.</summary>
    public class Camera : Component
    {
        internal Vector2 origin;
        float _zoom = 1f;
        float _minimumZoom = 0.3f;
        float _maximumZoom = 3f;
        float _insetLeft, _insetRight, _insetTop, _insetBottom;

        public Vector2 position
        {
            get => entity.transform.position;
            set => entity.transform.position = value;
        }

        public float rawZoom
        {
            get => _zoom;
            set => _zoom = value;
        }

        internal Matrix transformMatrix =>
            Matrix.CreateTranslation(-position.X, -position.Y, 0f) *
            Matrix.CreateScale(_zoom, _zoom, 1f) *
            Matrix.CreateTranslation(origin.X, origin.Y, 0f);

        /// <summary>World rectangle of the viewport less the inset.</summary>
        public RectangleF bounds
        {
            get
            {
                var viewport = Core.graphicsDevice != null ? Core.graphicsDevice.Viewport.Bounds : Rectangle.Empty;
                var topLeft = screenToWorldPoint(new Vector2(viewport.X + _insetLeft, viewport.Y + _insetTop));
                var bottomRight = screenToWorldPoint(new Vector2(viewport.X + viewport.Width - _insetRight,
                    viewport.Y + viewport.Height - _insetBottom));
                return new RectangleF(topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y);
            }
        }

        public Camera setInset(float left, float right, float top, float bottom)
        {
            _insetLeft = left;
            _insetRight = right;
            _insetTop = top;
            _insetBottom = bottom;
            return this;
        }

        // The matrix is always computed from the current values.
        public void forceMatrixUpdate()
        {
        }

        public Camera setMinimumZoom(float minZoom)
        {
            if (_zoom < minZoom)
                _zoom = minZoom;
            _minimumZoom = minZoom;
            return this;
        }

        public Camera setMaximumZoom(float maxZoom)
        {
            if (_zoom > maxZoom)
                _zoom = maxZoom;
            _maximumZoom = maxZoom;
            return this;
        }

        /// <summary>Normalised zoom: -1 is the minimum, 0 is raw 1, 1 is the maximum.</summary>
        public Camera setZoom(float zoom)
        {
            var newZoom = Mathf.clamp(zoom, -1f, 1f);
            if (newZoom == 0)
                _zoom = 1f;
            else if (newZoom < 0)
                _zoom = map(newZoom, -1f, 0f, _minimumZoom, 1f);
            else
                _zoom = map(newZoom, 0f, 1f, 1f, _maximumZoom);
            return this;
        }

        public void zoomIn(float deltaZoom) => setZoom(normalisedZoom + deltaZoom);

        public void zoomOut(float deltaZoom) => setZoom(normalisedZoom - deltaZoom);

        public Vector2 worldToScreenPoint(Vector2 worldPosition) => Vector2.Transform(worldPosition, transformMatrix);

        Vector2 screenToWorldPoint(Vector2 screenPosition) => (screenPosition - origin) / _zoom + position;

        float normalisedZoom
        {
            get
            {
                if (_zoom == 1f)
                    return 0f;
                if (_zoom < 1f)
                    return map(_zoom, _minimumZoom, 1f, -1f, 0f);
                return map(_zoom, 1f, _maximumZoom, 0f, 1f);
            }
        }

        static float map(float value, float leftMin, float leftMax, float rightMin, float rightMax) =>
            rightMin + (value - leftMin) * (rightMax - rightMin) / (leftMax - leftMin);
    }
}
