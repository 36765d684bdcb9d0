// Stand-in for the Unity engine's scene objects and components (GameObject, Component, Transform,
// MonoBehaviour, GUITexture, GUIText, Renderer, Camera), written from the project's callers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        // The objects of the level that is loaded now.
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public Transform transform;
        public List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
        /// <summary>
        /// Finds inactive objects too, returning the first match in creation order; Unity's
        /// GameObject.Find returns only active objects.
        /// </summary>
        public static GameObject Find(string name) { return scene.Find(o => o.name == name); }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field: setting it keeps localPosition and localRotation, so the world pose
        /// follows the new parent. Unity's parent setter keeps the world pose and changes the local
        /// values instead.
        /// </summary>
        public Transform parent;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 up { get { return rotation * Vector3.up; } }

        // Turns by the angles around the object's own axes.
        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }

        // Moves along the object's own axes.
        public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        // A shown texture is hit where its pixel inset covers the screen point.
        public bool HitTest(Vector2 screen_position)
        {
            // Tests the pixel inset alone; in Unity the texture's transform position also places
            // it on screen.
            return enabled && gameObject.activeInHierarchy && pixelInset.Contains(screen_position);
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Vector2 pixelOffset;
    }

    public class GUISkin { }

    public class Renderer : Behaviour { }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float nearClipPlane = 0.3f;
    }
}
