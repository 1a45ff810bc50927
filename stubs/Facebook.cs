// Stands in for the Facebook SDK's loader classes. Sign-in and the Graph API are not rebuilt: a
// loader only reads its member when it starts, and the SDK's one object holds its components.
using UnityEngine;

public interface IFacebook { }

public enum IfNotExist { AddNew, ReturnNull }

public class AndroidFacebook : MonoBehaviour, IFacebook { }

public static class FB
{
	/// <summary>What the last compiled loader handed over.</summary>
	public static IFacebook facebook;
	/// <summary>The class a remote loader last named.</summary>
	public static string remoteClassName;

	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract IFacebook fb { get; }
		void Start() { facebook = fb; }
	}

	public abstract class RemoteFacebookLoader : MonoBehaviour
	{
		protected abstract string className { get; }
		void Start() { remoteClassName = className; }
	}
}

public static class FBComponentFactory
{
	static GameObject sdk;

	/// <summary>The SDK object's component T, added when missing if asked to.</summary>
	public static T GetComponent<T>(IfNotExist ifNotExist) where T : MonoBehaviour, new()
	{
		if (!sdk) sdk = new GameObject("UnityFacebookSDKPlugin");
		T c = sdk.GetComponent<T>();
		return c == null && ifNotExist == IfNotExist.AddNew ? sdk.AddComponent<T>() : c;
	}
}
