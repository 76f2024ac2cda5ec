// Plain stand-in for the Unity engine's rendering: cameras project by perspective, textures keep pixels, nothing is drawn.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	[Flags]
	public enum DepthTextureMode
	{
		None = 0,
		Depth = 1,
		DepthNormals = 2,
		MotionVectors = 4
	}

	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float farClipPlane { get; set; } = 1000f;
		public DepthTextureMode depthTextureMode { get; set; }
		public RenderTexture targetTexture { get; set; }

		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.ActiveObjects())
				{
					if (go.CompareTag("MainCamera"))
					{
						Camera camera = go.GetComponent<Camera>();
						if (camera != null && camera.enabled)
						{
							return camera;
						}
					}
				}
				return null;
			}
		}

		// There are no renderers, so the target gets blank pixels.
		public void Render()
		{
			if (targetTexture != null)
			{
				Array.Fill(targetTexture.pixels, Color.black);
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = MathF.Tan(fieldOfView * MathF.PI / 360f);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((2f * position.x / Screen.width - 1f) * tan * aspect, (2f * position.y / Screen.height - 1f) * tan, 1f);
			// The ray starts at the camera's position here, while Unity starts it on the near clip
			// plane.
			return new Ray(transform.position, (transform.rotation * local).normalized);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float tan = MathF.Tan(fieldOfView * MathF.PI / 360f);
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((local.x / (local.z * tan * aspect) + 1f) * 0.5f * Screen.width, (local.y / (local.z * tan) + 1f) * 0.5f * Screen.height, local.z);
		}
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
		}
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, float> globalFloats = new Dictionary<string, float>();

		public static void SetGlobalFloat(string name, float value)
		{
			globalFloats[name] = value;
		}

		public static float GetGlobalFloat(string name)
		{
			return globalFloats.TryGetValue(name, out float value) ? value : 0f;
		}
	}

	public class Renderer : Component
	{
		Material own;

		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get; set; }

		// Reading gives this renderer its own copy of the material the first time, as the engine does.
		public Material material
		{
			get
			{
				if (sharedMaterial != null && !ReferenceEquals(sharedMaterial, own))
				{
					own = new Material(sharedMaterial);
					own.name = sharedMaterial.name + " (Instance)";
					sharedMaterial = own;
				}
				return sharedMaterial;
			}
			set { sharedMaterial = value; }
		}

		protected internal override void OnCloned()
		{
			base.OnCloned();
			own = null;
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public static class RenderSettings
	{
		public static Material skybox { get; set; }
		public static Color ambientSkyColor { get; set; }
		public static Color ambientEquatorColor { get; set; }
		public static Color ambientGroundColor { get; set; }
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class RenderTexture : Texture
	{
		internal Color[] pixels;

		public static RenderTexture active { get; set; }

		public int depth { get; set; }

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
			pixels = new Color[width * height];
		}
	}

	// Pixels are stored row by row from the bottom row up, as the engine stores them.
	public class Texture2D : Texture
	{
		static readonly uint[] crcTable = CrcTable();

		Color[] pixels;

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			this.width = width;
			this.height = height;
			// The format and mipChain arguments are ignored: every texture keeps float colours and
			// has no mipmaps.
			pixels = new Color[width * height];
		}

		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		// Copies the source rectangle of RenderTexture.active (a blank screen when none is set) to (destX, destY).
		public void ReadPixels(Rect source, int destX, int destY)
		{
			RenderTexture from = RenderTexture.active;
			int sourceX = (int)source.x;
			int sourceY = (int)source.y;
			for (int y = 0; y < (int)source.height; y++)
			{
				for (int x = 0; x < (int)source.width; x++)
				{
					int toX = destX + x;
					int toY = destY + y;
					if (toX < 0 || toY < 0 || toX >= width || toY >= height)
					{
						continue;
					}
					int fromX = sourceX + x;
					int fromY = sourceY + y;
					bool inside = from != null && fromX >= 0 && fromY >= 0 && fromX < from.width && fromY < from.height;
					pixels[toY * width + toX] = inside ? from.pixels[fromY * from.width + fromX] : Color.black;
				}
			}
		}

		/// <summary>
		/// Empty here, while Unity's Apply uploads the changed pixels to the GPU; this stub only
		/// has the pixel array.
		/// </summary>
		public void Apply()
		{
		}

		// A PNG file of the pixels: 8-bit RGB, top row first.
		public byte[] EncodeToPNG()
		{
			MemoryStream data = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(data, CompressionLevel.Optimal, true))
			{
				// Only red, green and blue are written, so alpha is dropped even for RGBA32 or
				// ARGB32 textures, which Unity encodes with alpha.
				byte[] row = new byte[1 + width * 3];
				for (int y = height - 1; y >= 0; y--)
				{
					for (int x = 0; x < width; x++)
					{
						Color c = pixels[y * width + x];
						row[1 + x * 3] = ToByte(c.r);
						row[2 + x * 3] = ToByte(c.g);
						row[3 + x * 3] = ToByte(c.b);
					}
					zlib.Write(row, 0, row.Length);
				}
			}
			byte[] header = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(0), width);
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
			header[8] = 8;
			header[9] = 2;
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			WriteChunk(png, "IHDR", header);
			WriteChunk(png, "IDAT", data.ToArray());
			WriteChunk(png, "IEND", Array.Empty<byte>());
			return png.ToArray();
		}

		static byte ToByte(float value)
		{
			return (byte)Math.Clamp((int)MathF.Round(value * 255f), 0, 255);
		}

		static void WriteChunk(Stream stream, string type, byte[] data)
		{
			byte[] typeBytes = Encoding.ASCII.GetBytes(type);
			byte[] number = new byte[4];
			BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
			stream.Write(number);
			stream.Write(typeBytes);
			stream.Write(data);
			uint crc = Crc(Crc(0xFFFFFFFFu, typeBytes), data) ^ 0xFFFFFFFFu;
			BinaryPrimitives.WriteUInt32BigEndian(number, crc);
			stream.Write(number);
		}

		static uint Crc(uint crc, byte[] data)
		{
			foreach (byte b in data)
			{
				crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
			}
			return crc;
		}

		static uint[] CrcTable()
		{
			uint[] table = new uint[256];
			for (uint n = 0; n < 256; n++)
			{
				uint c = n;
				for (int k = 0; k < 8; k++)
				{
					c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
				}
				table[n] = c;
			}
			return table;
		}
	}
}
