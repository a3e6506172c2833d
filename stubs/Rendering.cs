// Stand-in for the Unity engine (not available here): cameras, renderers, materials and textures.
// Nothing is drawn: a screen read gives a blank (black) picture.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;
using System.Text;

namespace UnityEngine
{
    /// <summary>A pinhole camera at its transform.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>
        /// The ray starts at the camera's own position here; Unity starts it on the near clip
        /// plane.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float height = (float)Math.Tan(fieldOfView * Math.PI / 360);
            float x = (position.x / Screen.width * 2 - 1) * height * Screen.width / Screen.height;
            float y = (position.y / Screen.height * 2 - 1) * height;
            return new Ray(transform.position, transform.Turn(new Vector3(x, y, 1)));
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;

        public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public enum TextureFormat
    {
        RGB24
    }

    public class Texture2D : Object
    {
        readonly int width, height;
        readonly byte[] pixels;

        /// <summary>
        /// Format and mipChain are ignored: every pixel takes three bytes, while Unity lays out
        /// memory by format and can add mipmaps.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 3];
        }

        /// <summary>There is no renderer: the screen read is blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int row = 0; row < (int)source.height; row++)
            {
                Array.Clear(pixels, ((destY + row) * width + destX) * 3, (int)source.width * 3);
            }
        }

        /// <summary>
        /// Empty here; in Unity, Apply uploads the changed pixels to the graphics card.
        /// </summary>
        public void Apply()
        {
        }

        /// <summary>An 8-bit RGB PNG, rows top first.</summary>
        public byte[] EncodeToPNG()
        {
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            MemoryStream image = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(image, CompressionLevel.Fastest, true))
            {
                for (int row = height - 1; row >= 0; row--)
                {
                    zlib.WriteByte(0);
                    zlib.Write(pixels, row * width * 3, width * 3);
                }
            }
            Chunk(png, "IDAT", image.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            byte[] head = new byte[8];
            BinaryPrimitives.WriteInt32BigEndian(head, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            png.Write(head);
            png.Write(data);
            Crc32 crc = new Crc32();
            crc.Append(head.AsSpan(4));
            crc.Append(data);
            BinaryPrimitives.WriteUInt32BigEndian(head, crc.GetCurrentHashAsUInt32());
            png.Write(head, 0, 4);
        }
    }
}
