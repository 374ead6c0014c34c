// Helpers the scene builders share (play/Scenes/*.cs use them through `using static Build;`).
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>Makes the objects an editor scene would hold: named objects, UI parts, trigger boxes, blank art.</summary>
public static class Build
{
	public static GameObject Obj(string name, Transform parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = localPosition;
		return go;
	}

	/// <summary>Makes go a trigger box of the given size.</summary>
	public static GameObject TriggerBox(GameObject go, Vector3 size)
	{
		BoxCollider bc = go.AddComponent<BoxCollider>();
		bc.isTrigger = true;
		bc.size = size;
		return go;
	}

	public static GameObject Trigger(string name, Vector3 position, Vector3 size)
	{
		return TriggerBox(Obj(name, null, position), size);
	}

	public static Text Txt(string name, Transform parent, string text)
	{
		Text t = Obj(name, parent, Vector3.zero).AddComponent<Text>();
		t.text = text;
		return t;
	}

	public static Image Img(string name, Transform parent)
	{
		return Obj(name, parent, Vector3.zero).AddComponent<Image>();
	}

	/// <summary>A Button (with its Image) whose onClick calls the method, as set in the inspector.</summary>
	public static Button Btn(string name, Transform parent, UnityAction onClick)
	{
		return Btn(Obj(name, parent, Vector3.zero), onClick);
	}

	public static Button Btn(GameObject go, UnityAction onClick)
	{
		Image img = go.AddComponent<Image>();
		Button b = go.AddComponent<Button>();
		b.targetGraphic = img;
		if (onClick != null) b.onClick.AddListener(onClick);
		return b;
	}

	/// <summary>Sets an inspector field by name.</summary>
	public static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
	}

	/// <summary>
	/// A trainer at position: sees the player within its 6x4x6 trigger, turns its head (child headName)
	/// and, once beaten, says loseLine from the 2x4x2 child "{person}Talk".
	/// </summary>
	public static Trainer TrainerAt(string name, Vector3 position, string headName, string person, string loseLine)
	{
		GameObject tr = Trigger(name, position, new Vector3(6, 4, 6));
		tr.AddComponent<Animator>();
		tr.AddComponent<Look>();
		Trainer trainer = tr.AddComponent<Trainer>();
		trainer.head = Obj(headName, tr.transform, new Vector3(0, 1.7f, 0)).transform;
		GameObject lose = TriggerBox(Obj(person + "Talk", tr.transform, Vector3.zero), new Vector3(2, 4, 2));
		TriggerTalk talk = lose.AddComponent<TriggerTalk>();
		talk.person = person; talk.msg = loseLine;
		trainer.LoseTrigger = lose;
		trainer.Name = person;
		return trainer;
	}

	// ---- the battle view's creature models ----

	/// <summary>A creature's health bar canvas (level, health and XP texts, health and XP bars) above it.</summary>
	public static void HealthBarOn(Transform creature)
	{
		GameObject hb = Obj("HealthBar", creature, new Vector3(0, 2, 0));
		hb.AddComponent<Canvas>();
		HealthBar bar = hb.AddComponent<HealthBar>();
		bar.LevelText = Txt("LevelText", hb.transform, "");
		bar.HealthText = Txt("HealthText", hb.transform, "");
		bar.XPText = Txt("XPText", hb.transform, "");
		bar.Bar = BarOn("Bar", hb.transform);
		bar.XPBar = BarOn("XPBar", hb.transform);
	}

	static Barscript BarOn(string name, Transform parent)
	{
		GameObject go = Obj(name, parent, Vector3.zero);
		Barscript b = go.AddComponent<Barscript>();
		b.content = Img(name + "Fill", go.transform);
		return b;
	}

	/// <summary>Adds the species' own script (the game's class named as the model, e.g. Charmander) if there is one and the model lacks it.</summary>
	public static void SpeciesScript(GameObject model)
	{
		System.Type script = typeof(Pokemon).Assembly.GetType(model.name);
		if (script != null && typeof(MonoBehaviour).IsAssignableFrom(script) && model.GetComponent(script) == null)
			model.AddComponent(script);
	}

	/// <summary>The species a PokemonHolder field holds ("venusar" is Venusaur).</summary>
	public static string Species(string field)
	{
		if (field == "venusar") return "Venusaur";
		return char.ToUpperInvariant(field[0]) + field.Substring(1);
	}

	// ---- placeholders for the art the scene files reference ----

	/// <summary>Blank art for every Sprite, AudioClip and Material field the inspector would fill, named after the field.</summary>
	public static void Placeholders(object target)
	{
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(target) != null) continue;
			if (f.FieldType == typeof(Sprite)) f.SetValue(target, new Sprite(f.Name));
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(target, new AudioClip(f.Name));
			else if (f.FieldType == typeof(Material)) f.SetValue(target, new Material(f.Name));
		}
	}

	public static GameObject Prefab(string name) { return Host.Prefab(name); }
	public static Sprite Spr(string name) { return new Sprite(name); }
	public static AudioClip Clip(string name) { return new AudioClip(name); }
	public static Material Mat(string name) { return new Material(name); }
}
