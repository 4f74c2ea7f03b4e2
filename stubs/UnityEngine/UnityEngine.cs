// Stand-in for the Unity engine, which is not rebuilt here: only the UnityEngine API members that the
// game's scripts call, each doing its real work, and the engine's part for a host (Engine: the scene
// to load as level 0, and one frame). Application's calls to the web page only print what is asked.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object tmpObject)
        {
            // Only a GameObject is removed in this stub, and it is removed at once. Destroying a
            // component does nothing here. Unity removes the component, and it holds back every
            // destruction until the end of the current frame.
            GameObject tmpGameObject = tmpObject as GameObject;
            if (tmpGameObject != null)
            {
                Engine.remove(tmpGameObject);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        public bool activeSelf = true;
        internal bool destroyed;
        internal List<Component> components = new List<Component>();

        public GameObject(string tmpName)
        {
            name = tmpName;
            Engine.objects.Add(this);
        }

        // every object here is a root object, so a leading "/" only says so
        public static GameObject Find(string tmpName)
        {
            string tmpSearch = tmpName.TrimStart('/');
            foreach (GameObject tmpObject in Engine.objects)
            {
                if (tmpObject.activeSelf && tmpObject.name == tmpSearch)
                {
                    return tmpObject;
                }
            }
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component tmpComponent in components)
            {
                if (tmpComponent is T)
                {
                    return (T)tmpComponent;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T tmpComponent = new T();
            tmpComponent.gameObject = this;
            components.Add(tmpComponent);
            if (tmpComponent is MonoBehaviour)
            {
                Engine.behaviours.Add(tmpComponent as MonoBehaviour);
            }
            return tmpComponent;
        }

        public void SendMessage(string tmpMethodName, object tmpValue)
        {
            bool tmpFound = false;
            foreach (Component tmpComponent in components.ToArray())
            {
                MethodInfo tmpMethod = tmpComponent.GetType().GetMethod(tmpMethodName, Engine.anyInstance);
                if (tmpMethod != null)
                {
                    tmpFound = true;
                    Engine.call(tmpMethod, tmpComponent, new object[] { tmpValue });
                }
            }
            if (!tmpFound)
            {
                Console.Error.WriteLine("SendMessage " + tmpMethodName + " has no receiver!");
            }
        }

        public void SetActive(bool tmpValue)
        {
            activeSelf = tmpValue;
        }
    }

    public enum Space { World, Self }

    public class Transform
    {
        public Vector3 position;
        private Vector3 right = new Vector3(1f, 0f, 0f);
        private Vector3 up = Vector3.up;
        private Vector3 forward = Vector3.forward;

        // turns the forward axis towards the point, the up axis kept as near the world's up as it goes
        public void LookAt(Vector3 tmpPoint)
        {
            Vector3 tmpForward = tmpPoint - position;
            float tmpLength = Vector3.Distance(tmpPoint, position);
            Vector3 tmpRight = new Vector3(tmpForward.z, 0f, -tmpForward.x);
            float tmpRightLength = Vector3.Distance(tmpRight, Vector3.zero);
            if (tmpLength == 0f || tmpRightLength == 0f)
            {
                return;
            }
            forward = tmpForward * (1f / tmpLength);
            right = tmpRight * (1f / tmpRightLength);
            up = new Vector3(forward.y * right.z - forward.z * right.y, forward.z * right.x - forward.x * right.z, forward.x * right.y - forward.y * right.x);
        }

        public void Translate(Vector3 tmpMove)
        {
            position = position + right * tmpMove.x + up * tmpMove.y + forward * tmpMove.z;
        }

        public void Translate(Vector3 tmpMove, Space tmpSpace)
        {
            if (tmpSpace == Space.World)
            {
                position = position + tmpMove;
            }
            else
            {
                Translate(tmpMove);
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float tmpX, float tmpY, float tmpZ)
        {
            x = tmpX;
            y = tmpY;
            z = tmpZ;
        }

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

        public static Vector3 operator +(Vector3 tmpA, Vector3 tmpB)
        {
            return new Vector3(tmpA.x + tmpB.x, tmpA.y + tmpB.y, tmpA.z + tmpB.z);
        }

        public static Vector3 operator -(Vector3 tmpA, Vector3 tmpB)
        {
            return new Vector3(tmpA.x - tmpB.x, tmpA.y - tmpB.y, tmpA.z - tmpB.z);
        }

        public static Vector3 operator *(Vector3 tmpA, float tmpFactor)
        {
            return new Vector3(tmpA.x * tmpFactor, tmpA.y * tmpFactor, tmpA.z * tmpFactor);
        }

        public static float Dot(Vector3 tmpA, Vector3 tmpB)
        {
            return tmpA.x * tmpB.x + tmpA.y * tmpB.y + tmpA.z * tmpB.z;
        }

        public static float Distance(Vector3 tmpA, Vector3 tmpB)
        {
            Vector3 tmpDiff = tmpA - tmpB;
            return (float)Math.Sqrt(Dot(tmpDiff, tmpDiff));
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 tmpOrigin, Vector3 tmpDirection)
        {
            origin = tmpOrigin;
            direction = tmpDirection;
        }

        public Vector3 GetPoint(float tmpDistance)
        {
            return origin + direction * tmpDistance;
        }
    }

    public struct Plane
    {
        private Vector3 normal;
        private float distance;

        public Plane(Vector3 tmpNormal, Vector3 tmpPoint)
        {
            normal = tmpNormal;
            distance = -Vector3.Dot(tmpNormal, tmpPoint);
        }

        public bool Raycast(Ray tmpRay, out float tmpEnter)
        {
            float tmpAlong = Vector3.Dot(normal, tmpRay.direction);
            tmpEnter = 0f;
            if (tmpAlong == 0f)
            {
                return false;
            }
            tmpEnter = -(Vector3.Dot(normal, tmpRay.origin) + distance) / tmpAlong;
            return tmpEnter > 0f;
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float tmpValue)
        {
            return (int)Math.Round(tmpValue);
        }
    }

    // looks straight down from its object's position, 30 pixels a unit, the screen's centre under it
    public class Camera : Component
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject tmpObject in Engine.objects)
                {
                    if (tmpObject.activeSelf && tmpObject.GetComponent<Camera>() != null)
                    {
                        return tmpObject.GetComponent<Camera>();
                    }
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 tmpPoint)
        {
            // The camera's rotation and projection are ignored here, and screen y maps straight
            // onto world z. In Unity the ray follows the camera's actual view.
            Vector3 tmpOffset = new Vector3((tmpPoint.x - Screen.width / 2f) / 30f, 0f, (tmpPoint.y - Screen.height / 2f) / 30f);
            return new Ray(transform.position + tmpOffset, Vector3.zero - Vector3.up);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float tmpR, float tmpG, float tmpB, float tmpA)
        {
            r = tmpR;
            g = tmpG;
            b = tmpB;
            a = tmpA;
        }

        public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
        public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
        public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float tmpX, float tmpY, float tmpWidth, float tmpHeight)
        {
            x = tmpX;
            y = tmpY;
            width = tmpWidth;
            height = tmpHeight;
        }
    }

    public class Texture : Object
    {
    }

    public class Font : Object
    {
    }

    public class GUISkin : Object
    {
        public Font font;
    }

    // what GUI draws in a frame is kept in drawn, for the host to show
    public static class GUI
    {
        public struct Drawn
        {
            public Rect rect;
            public string what;
            public Color color;
        }

        public static Color color = Color.white;
        public static GUISkin skin = new GUISkin();
        public static List<Drawn> drawn = new List<Drawn>();

        public static void Label(Rect tmpRect, string tmpText)
        {
            draw(tmpRect, "\"" + tmpText + "\"");
        }

        public static void Label(Rect tmpRect, Texture tmpTexture)
        {
            draw(tmpRect, tmpTexture == null ? "(no texture)" : tmpTexture.name);
        }

        public static void Box(Rect tmpRect, string tmpText)
        {
            draw(tmpRect, "box \"" + tmpText + "\"");
        }

        // the thumb moves to the mouse when the left button goes down inside the slider
        public static float HorizontalSlider(Rect tmpRect, float tmpValue, float tmpMin, float tmpMax)
        {
            float tmpX = Input.mousePosition.x;
            float tmpY = Screen.height - Input.mousePosition.y;
            if (Input.GetMouseButtonDown(0) && tmpX >= tmpRect.x && tmpX <= tmpRect.x + tmpRect.width && tmpY >= tmpRect.y && tmpY <= tmpRect.y + tmpRect.height)
            {
                // Only a press moves the thumb in this stub, whereas Unity's slider also follows
                // the mouse while the button is held and dragged.
                tmpValue = tmpMin + (tmpMax - tmpMin) * (tmpX - tmpRect.x) / tmpRect.width;
            }
            draw(tmpRect, "slider " + tmpValue);
            return tmpValue;
        }

        private static void draw(Rect tmpRect, string tmpWhat)
        {
            Drawn tmpDrawn = new Drawn();
            tmpDrawn.rect = tmpRect;
            tmpDrawn.what = tmpWhat;
            tmpDrawn.color = color;
            drawn.Add(tmpDrawn);
        }
    }

    // the host sets what the mouse and the keyboard do in a frame
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool leftButtonDown;
        public static string keyDown = "";
        public static string keyHeld = "";

        public static bool GetMouseButtonDown(int tmpButton)
        {
            return tmpButton == 0 && leftButtonDown;
        }

        public static bool GetKeyDown(string tmpName)
        {
            // One key a frame: keyDown holds a single name, whereas Unity reports any number of
            // keys pressed together.
            return keyDown == tmpName;
        }

        public static bool GetKey(string tmpName)
        {
            return keyHeld == tmpName || keyDown == tmpName;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed here, unlike Unity, where Screen.width and Screen.height are read-only
        /// properties giving the current window size.
        /// </summary>
        public const int width = 600;
        public const int height = 450;
    }

    public static class Time
    {
        /// <summary>
        /// The frame time is a settable fixed step in this stub, whereas Unity's deltaTime is
        /// read-only and measured from the real time between frames.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    // the web page (Kongregate's) is not here: each call prints what the page is asked
    public static class Application
    {
        public static void OpenURL(string tmpUrl)
        {
            Console.WriteLine("page: open " + tmpUrl);
        }

        public static void ExternalEval(string tmpScript)
        {
            Console.WriteLine("page: eval " + tmpScript);
        }

        public static void ExternalCall(string tmpFunction, params object[] tmpArgs)
        {
            string[] tmpTexts = new string[tmpArgs.Length];
            for (int i = 0; i < tmpArgs.Length; i++)
            {
                tmpTexts[i] = tmpArgs[i] is string ? "'" + tmpArgs[i] + "'" : tmpArgs[i].ToString();
            }
            Console.WriteLine("page: call " + tmpFunction + "(" + string.Join(", ", tmpTexts) + ")");
        }

        public static void LoadLevel(int tmpLevel)
        {
            Engine.levelToLoad = tmpLevel;
        }
    }

    // the engine's part for a host: the scenes to load by level number, and one frame
    public static class Engine
    {
        public static Action[] levels;
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static int levelToLoad = -1;
        internal const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();
        /// <summary>
        /// Only these three messages are ever sent; Awake, OnEnable, FixedUpdate and the others
        /// that Unity calls never run in this stub.
        /// </summary>
        private static string[] messageNames = { "Start", "Update", "OnGUI" };

        // destroys every object, then builds the level's scene
        public static void loadLevel(int tmpLevel)
        {
            foreach (GameObject tmpObject in objects.ToArray())
            {
                remove(tmpObject);
            }
            levelToLoad = -1;
            levels[tmpLevel]();
        }

        // Start once on each new behaviour, then Update on every active one, then OnGUI on every active one
        public static void runFrame()
        {
            GUI.drawn.Clear();
            GUI.color = Color.white;
            MonoBehaviour[] tmpBehaviours = behaviours.ToArray();
            // OnGUI runs once a frame here, whereas Unity calls it once for each GUI event, at
            // least a layout pass and a repaint pass.
            for (int i = 0; i < messageNames.Length; i++)
            {
                foreach (MonoBehaviour tmpBehaviour in tmpBehaviours)
                {
                    if (tmpBehaviour.gameObject.destroyed || !tmpBehaviour.gameObject.activeSelf || tmpBehaviour.started != (i > 0))
                    {
                        continue;
                    }
                    tmpBehaviour.started = true;
                    MethodInfo tmpMethod = lookUp(tmpBehaviour.GetType())[i];
                    if (tmpMethod != null)
                    {
                        call(tmpMethod, tmpBehaviour, null);
                    }
                }
            }
            if (levelToLoad >= 0)
            {
                loadLevel(levelToLoad);
            }
        }

        internal static void remove(GameObject tmpObject)
        {
            tmpObject.destroyed = true;
            objects.Remove(tmpObject);
            foreach (Component tmpComponent in tmpObject.components)
            {
                behaviours.Remove(tmpComponent as MonoBehaviour);
            }
        }

        // as Unity does, an exception in a script is logged and the frame goes on
        internal static void call(MethodInfo tmpMethod, object tmpTarget, object[] tmpArgs)
        {
            try
            {
                tmpMethod.Invoke(tmpTarget, tmpArgs);
            }
            catch (TargetInvocationException tmpException)
            {
                Console.Error.WriteLine(tmpException.InnerException);
            }
        }

        private static MethodInfo[] lookUp(Type tmpType)
        {
            MethodInfo[] tmpMethods;
            if (!messages.TryGetValue(tmpType, out tmpMethods))
            {
                tmpMethods = new MethodInfo[messageNames.Length];
                for (int i = 0; i < messageNames.Length; i++)
                {
                    tmpMethods[i] = tmpType.GetMethod(messageNames[i], anyInstance, null, Type.EmptyTypes, null);
                }
                messages[tmpType] = tmpMethods;
            }
            return tmpMethods;
        }
    }
}
