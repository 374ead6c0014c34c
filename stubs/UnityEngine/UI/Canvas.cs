// Stand-in for Unity's UnityEngine.Canvas, CanvasGroup, CanvasRenderer and UnityEngine.UI.CanvasScaler/GraphicRaycaster/LayoutRebuilder (host engine, not rebuilt).
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; } = RenderMode.ScreenSpaceOverlay;
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public bool pixelPerfect { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public bool isRootCanvas => transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null;
        public Canvas rootCanvas { get { Canvas c = this; for (Transform t = transform.parent; t != null; t = t.parent) { var p = t.GetComponent<Canvas>(); if (p != null) c = p; } return c; } }
        /// <summary>
        /// Empty body: nothing is laid out or rebuilt, unlike Unity, which brings every canvas's
        /// layout and geometry up to date.
        /// </summary>
        public static void ForceUpdateCanvases() { }
    }

    /// <summary>Alpha and interactability for a UI subtree.</summary>
    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get => m_Alpha; set => m_Alpha = Mathf.Clamp01(value); }
        float m_Alpha = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    /// <summary>Per-graphic draw colour/alpha that Graphic.CrossFadeAlpha/CrossFadeColor animate (multiplies Graphic.color).</summary>
    public sealed class CanvasRenderer : Component
    {
        Color m_Color = Color.white;
        public Color GetColor() => m_Color;
        public void SetColor(Color color) { m_Color = color; }
        public float GetAlpha() => m_Color.a;
        public void SetAlpha(float alpha) { m_Color.a = alpha; }
        public bool cull { get; set; }
        public int absoluteDepth => 0;
        public void Clear() { }
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public ScaleMode uiScaleMode { get; set; }
        public ScreenMatchMode screenMatchMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public float matchWidthOrHeight { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
    }

    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }
        public bool ignoreReversedGraphics { get; set; } = true;
        public BlockingObjects blockingObjects { get; set; }
    }

    public static class LayoutRebuilder
    {
        /// <summary>
        /// Both methods do nothing, unlike Unity, which recalculates or queues RectTransform layout
        /// for the given rect.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }
}
