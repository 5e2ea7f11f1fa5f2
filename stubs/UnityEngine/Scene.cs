// Stand-in for the Unity engine's scene objects: only the members that src/ and the start call,
// working for real on a plain list of objects, and the host's frame step.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public virtual string name { get; set; }
		
		/// <summary>
		/// The object and its children leave the scene, so their Update and pending Invokes stop.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject gone=(GameObject)obj;
			GameObject.scene.Remove(gone);
			foreach(GameObject child in GameObject.scene.Where(g => g.transform.parent==gone.transform).ToArray())
			{
				Destroy(child);
			}
		}
	}
	
	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name=value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		
		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
		public void SendMessage (string methodName) {
			gameObject.SendMessage(methodName);
		}
	}
	
	public class GameObject : Object {
		/// <summary>
		/// The loaded scene's objects in the order they were made.
		/// </summary>
		public static List<GameObject> scene=new List<GameObject>();
		public string tag;
		public Transform transform;
		internal List<Component> components=new List<Component>();
		bool active=true;
		
		public GameObject (string name) {
			this.name=name;
			transform=AddComponent<Transform>();
			scene.Add(this);
		}
		public T AddComponent<T> () where T : Component, new() {
			T component=new T();
			component.gameObject=this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		public void SetActive (bool value) {
			active=value;
		}
		public bool activeInHierarchy {
			get { return active && scene.Contains(this) && (transform.parent==null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		
		/// <summary>
		/// Calls the method, public or private, on each MonoBehaviour of this object that has it.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach(MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				behaviour.Call(methodName);
			}
		}
		public static GameObject Find (string name) {
			return scene.FirstOrDefault(g => g.name==name && g.activeInHierarchy);
		}
		public static GameObject FindGameObjectWithTag (string tag) {
			return scene.FirstOrDefault(g => g.tag==tag && g.activeInHierarchy);
		}
	}
	
	public class MonoBehaviour : Component {
		class Invocation {
			public string method;
			public float due;
			public float rate;
		}
		List<Invocation> invokes=new List<Invocation>();
		bool awoken;
		bool started;
		
		public static void print (object message) {
			Console.WriteLine(message);
		}
		public void Invoke (string methodName, float time) {
			InvokeRepeating(methodName, time, 0);
		}
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			invokes.Add(new Invocation { method=methodName, due=Time.time+time, rate=repeatRate });
		}
		public void CancelInvoke (string methodName) {
			invokes.RemoveAll(i => i.method==methodName);
		}
		internal void Call (string methodName) {
			MethodInfo method=GetType().GetMethod(methodName, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
			if(method!=null)
			{
				method.Invoke(this, null);
			}
		}
		
		/// <summary>
		/// The host's frame step, for each MonoBehaviour of each active object: Awake once, Start
		/// once before its first Update, Update, then the Invokes that are due; then the clock moves on.
		/// </summary>
		public static void Frame () {
			foreach(MonoBehaviour behaviour in Live().Where(b => !b.awoken))
			{
				behaviour.awoken=true;
				behaviour.Call("Awake");
			}
			foreach(MonoBehaviour behaviour in Live().Where(b => !b.started))
			{
				behaviour.started=true;
				behaviour.Call("Start");
			}
			foreach(MonoBehaviour behaviour in Live().Where(b => b.started))
			{
				behaviour.Call("Update");
			}
			foreach(MonoBehaviour behaviour in Live())
			{
				foreach(Invocation invocation in behaviour.invokes.ToArray())
				{
					if(invocation.due<=Time.time && behaviour.invokes.Contains(invocation) && behaviour.gameObject.activeInHierarchy)
					{
						if(invocation.rate>0)
						{
							invocation.due+=invocation.rate;
						}
						else
						{
							behaviour.invokes.Remove(invocation);
						}
						behaviour.Call(invocation.method);
					}
				}
			}
			Time.time+=Time.deltaTime;
		}
		static IEnumerable<MonoBehaviour> Live () {
			return GameObject.scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).Where(b => b.gameObject.activeInHierarchy);
		}
	}
	
	public class Transform : Component {
		public Transform parent;
		public Vector3 position;
		Vector3 forward=Vector3.forward;
		
		/// <summary>
		/// Moves in the object's own axes: z along its facing, x to its right, y up.
		/// </summary>
		public void Translate (Vector3 translation) {
			Vector3 right=Normalized(new Vector3(forward.z, 0, -forward.x));
			Vector3 up=new Vector3(forward.y*right.z-forward.z*right.y, forward.z*right.x-forward.x*right.z, forward.x*right.y-forward.y*right.x);
			position=position+right*translation.x+up*translation.y+forward*translation.z;
		}
		public void LookAt (Vector3 worldPosition) {
			forward=Normalized(worldPosition-position);
		}
		static Vector3 Normalized (Vector3 v) {
			return v*(1/Vector3.Distance(v, new Vector3(0, 0, 0)));
		}
	}
}
