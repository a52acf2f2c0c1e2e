// Stand-in for the Unity engine (namespace UnityEngine), which is not on this machine: only the
// members that src/ and stubs/ call. The Java classes that AndroidJavaClass names are the C#
// stand-in classes of the same full name.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class MonoBehaviour {
	}

	public class GameObject {
		private static List<GameObject> mObjects = new List<GameObject>();
		private List<MonoBehaviour> mComponents = new List<MonoBehaviour>();
		public string name;

		public GameObject() {
			mObjects.Add(this);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			mComponents.Add(component);
			return component;
		}

		public static GameObject Find(string name) {
			return mObjects.FindLast(o => o.name == name);
		}

		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour component in mComponents) {
				component.GetType().GetMethod(methodName)?.Invoke(component, new object[] { value });
			}
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class AndroidJavaObject {
		private object mObject;

		internal AndroidJavaObject(object javaObject) {
			mObject = javaObject;
		}

		public void Call(string methodName, params object[] args) {
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args) {
			return (T)mObject.GetType().GetMethod(methodName).Invoke(mObject, args);
		}
	}

	public class AndroidJavaClass {
		private Type mType;

		public AndroidJavaClass(string className) {
			mType = Type.GetType(className, true);
		}

		public T GetStatic<T>(string fieldName) {
			object value = mType.GetField(fieldName).GetValue(null);
			return value is T ? (T)value : (T)(object)new AndroidJavaObject(value);
		}
	}
}
