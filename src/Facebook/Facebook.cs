/*
 * The Android loader gets or adds an AndroidFacebook component; the canvas loader gives its remote
 * base the class name "CanvasFacebook".
 */
namespace Facebook {
  using UnityEngine;

  public class AndroidFacebookLoader : global::FB.CompiledFacebookLoader {
    protected override IFacebook fb {
      get {
        return FBComponentFactory.GetComponent<AndroidFacebook>(IfNotExist.AddNew);
      }
    }
  }

  public class CanvasFacebookLoader : global::FB.RemoteFacebookLoader {
    protected override string className { get { return "CanvasFacebook"; } }
  }
}
