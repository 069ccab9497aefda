// Stand-in for Unity's UI package (UnityEngine.UI): texts, images, buttons and canvases as plain
// state; nothing is drawn, and the host reads them to show the screen and to press buttons.
using System;

namespace UnityEngine.UI {

	public class Graphic : Behaviour {

		public Color color = new Color (1, 1, 1, 1);
	}

	public class Text : Graphic {

		public string text = "";
	}

	public class Image : Graphic {

		public Sprite sprite;
	}

	/// <summary>
	/// Its graphic is the Image on the same object. onClick is what its On Click calls; the host
	/// sets it and calls it on a press.
	/// </summary>
	public class Button : Behaviour {

		public bool interactable = true;
		public Action onClick;

		public Image image {
			get { return GetComponent<Image> (); }
		}
	}

	public class Canvas : Behaviour {
	}
}
