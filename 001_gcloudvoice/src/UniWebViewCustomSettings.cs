/// <summary>
/// Web view screen orientation and the edge a transition comes from.
/// </summary>
public enum UniWebViewOrientation {
  Portrait,
  LandScape,
}

public enum UniWebViewTransitionEdge {
  None,
  Top,
  Left,
  Bottom,
  Right,
}
