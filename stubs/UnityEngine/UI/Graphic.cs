// Stand-in for Unity's UnityEngine.UI.Graphic, MaskableGraphic, Text, Image, RawImage and Font (host engine, not rebuilt).
using System;
using System.Collections;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        [SerializeField] protected Material m_Material;
        [NonSerialized] CanvasRenderer m_CanvasRenderer;
        [NonSerialized] Coroutine m_Tween;

        public static Material defaultGraphicMaterial => s_Default ??= new Material(Shader.Find("UI/Default")) { name = "Default UI Material" };
        static Material s_Default;

        public virtual Color color { get => m_Color; set => m_Color = value; }
        public virtual bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }
        public virtual Material material { get => m_Material != null ? m_Material : defaultGraphicMaterial; set => m_Material = value; }
        public virtual Material materialForRendering => material;
        public virtual Material defaultMaterial => defaultGraphicMaterial;
        public virtual Texture mainTexture => null;
        /// <summary>
        /// Fixed at -1; Unity returns the CanvasRenderer's absolute depth.
        /// </summary>
        public int depth => -1;
        public RectTransform rectTransform => transform as RectTransform;
        public Canvas canvas => GetComponentInParent<Canvas>();
        public CanvasRenderer canvasRenderer
        {
            get
            {
                if (m_CanvasRenderer == null) m_CanvasRenderer = GetComponent<CanvasRenderer>();
                if (m_CanvasRenderer == null) m_CanvasRenderer = gameObject.AddComponent<CanvasRenderer>();
                return m_CanvasRenderer;
            }
        }

        /// <summary>
        /// All the dirty and native-size calls do nothing, unlike Unity, which queues the graphic
        /// for layout, vertex or material rebuild.
        /// </summary>
        public virtual void SetAllDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }
        /// <summary>
        /// The screen point and camera are ignored, so any active, enabled raycast target hits;
        /// Unity also asks ICanvasRaycastFilter components on it and its parents whether the point
        /// counts.
        /// </summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) => isActiveAndEnabledUI && raycastTarget;
        bool isActiveAndEnabledUI => enabled && gameObject.activeInHierarchy;

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) => CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true);
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            if (canvasRenderer == null || (!useRGB && !useAlpha)) return;
            Color start = canvasRenderer.GetColor();
            if (start.Equals(targetColor)) { StopTween(); return; }
            StartTween(start, targetColor, duration, ignoreTimeScale, useRGB && useAlpha ? 0 : useRGB ? 1 : 2);
        }
        /// <summary>Fades canvasRenderer's alpha (not color) to alpha over duration seconds; at once if the object is inactive.</summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
            => CrossFadeColor(new Color(0f, 0f, 0f, alpha), duration, ignoreTimeScale, true, false);

        void StopTween()
        {
            if (m_Tween != null) { StopCoroutine(m_Tween); m_Tween = null; }
        }
        // Like Unity's TweenRunner: an inactive object jumps to the end; else a coroutine steps each frame.
        void StartTween(Color start, Color target, float duration, bool ignoreTimeScale, int mode)
        {
            StopTween();
            if (!gameObject.activeInHierarchy) { Apply(start, target, 1f, mode); return; }
            m_Tween = StartCoroutine(Tween(start, target, duration, ignoreTimeScale, mode));
        }
        IEnumerator Tween(Color start, Color target, float duration, bool ignoreTimeScale, int mode)
        {
            float elapsed = 0f;
            while (elapsed < duration)
            {
                elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
                Apply(start, target, Mathf.Clamp01(elapsed / duration), mode);
                yield return null;
            }
            Apply(start, target, 1f, mode);
            m_Tween = null;
        }
        void Apply(Color start, Color target, float t, int mode)
        {
            Color c = Color.Lerp(start, target, t);
            if (mode == 2) { c.r = start.r; c.g = start.g; c.b = start.b; }
            else if (mode == 1) c.a = start.a;
            canvasRenderer.SetColor(c);
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        [SerializeField] bool m_Maskable = true;
        public bool maskable { get => m_Maskable; set => m_Maskable = value; }
        public virtual void RecalculateMasking() { }
        public virtual void RecalculateClipping() { }
    }

    /// <summary>A UI label. Setting a new text while the object is active in the hierarchy prints "[text] ObjName: value".</summary>
    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize = 14;

        public virtual string text
        {
            get => m_Text;
            set
            {
                if (string.IsNullOrEmpty(value)) { if (string.IsNullOrEmpty(m_Text)) return; m_Text = ""; }
                else if (m_Text != value) m_Text = value;
                else return;
                if (gameObject.activeInHierarchy) Host.Print("[text] " + gameObject.name + ": " + m_Text);
            }
        }
        public Font font { get => m_Font; set => m_Font = value; }
        public int fontSize { get => m_FontSize; set => m_FontSize = value; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool alignByGeometry { get; set; }
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public int resizeTextMinSize { get; set; } = 10;
        public int resizeTextMaxSize { get; set; } = 40;
        public float lineSpacing { get; set; } = 1f;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        /// <summary>
        /// A fixed 1 here, unlike Unity, which uses the canvas scaleFactor for a dynamic font.
        /// </summary>
        public float pixelsPerUnit => 1f;
        /// <summary>
        /// A rough estimate from character count instead of Unity's font measurement: "Hello" at
        /// size 14 gives 5 × 14 × 0.5 = 35 wide, and one line gives 14 × 1 × 1 = 14 high.
        /// </summary>
        public virtual float preferredWidth => (m_Text ?? "").Length * m_FontSize * 0.5f;
        public virtual float preferredHeight => m_FontSize * lineSpacing * (m_Text ?? "").Split((char)10).Length;
        public override Texture mainTexture => null;
        public void FontTextureChanged() { }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        public enum Origin360 { Bottom, Right, Top, Left }

        [SerializeField] Sprite m_Sprite;
        [NonSerialized] Sprite m_OverrideSprite;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public Sprite overrideSprite { get => m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; set => m_OverrideSprite = value; }
        public Type type { get; set; }
        public bool preserveAspect { get; set; }
        public bool fillCenter { get; set; } = true;
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
        public bool fillClockwise { get; set; } = true;
        public int fillOrigin { get; set; }
        public bool useSpriteMesh { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
        /// <summary>
        /// hasBorder is always false, and pixelsPerUnit divides by a fixed 100; Unity reads the
        /// sprite's border and divides by the canvas's referencePixelsPerUnit.
        /// </summary>
        public bool hasBorder => false;
        public float pixelsPerUnit => overrideSprite != null ? overrideSprite.pixelsPerUnit / 100f : 1f;
        public override Texture mainTexture => overrideSprite != null ? overrideSprite.texture : null;
        public override void SetNativeSize() { }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        public Texture texture { get => m_Texture; set => m_Texture = value; }
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public override Texture mainTexture => m_Texture;
    }
}

namespace UnityEngine
{
    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public int fontSize { get; set; } = 14;
        public bool dynamic => true;
        public Material material { get; set; }
    }
}
