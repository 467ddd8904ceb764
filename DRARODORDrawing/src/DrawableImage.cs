using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace DRARODOR.Drawing
{
	/// <summary>
	/// 创建或读取可绘制的图像
	/// </summary>
	public class DrawableImage
	{
		private Image image;
		/// <summary>
		/// 创建一个空的
		/// </summary>
		/// <param name="size"></param>
		public DrawableImage(Size size)
		{
			image = new Bitmap(size.Width, size.Height);
		}
		/// <summary>
		/// 复制一个图像
		/// </summary>
		/// <param name="image"></param>
		public DrawableImage(Image image)
		{
			// Clones the image so that resizing or drawing here never alters the caller's image.
			this.image = image.Clone() as Image;
		}


		/// <summary>
		/// 调整大小并返回图像
		/// </summary>
		/// <param name="size">新的长宽</param>
		/// <returns>新的图像</returns>
		public Image Resize(Size size){
			Bitmap resizedBmp = new Bitmap(image,size.Width,size.Height);
			// Replaces the held image, so later Size, Graphics, Save and Image calls all see the
			// resized copy.
			return image = resizedBmp;
		}
		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="filePath">文件路径</param>
		/// <param name="format">图像文件编码格式</param>
		public void Save(string filePath,ImageFormat format){
			image.Save(filePath,format);
		}

		/// <summary>
		/// 大小
		/// </summary>
		public Size Size{
			get{
				return image.Size;
			}
		}
		/// <summary>
		/// 画板
		/// </summary>
		public Graphics Graphics{
			get{
				// Each call creates a new Graphics over the current image, which the caller must
				// dispose.
				return Graphics.FromImage(image);
			}
		}
		/// <summary>
		/// 图像
		/// </summary>
		public Image Image{
			get{
				return image;
			}
		}
	}


	/// <summary>
	/// 获取Bitmap数据指针
	/// 可以大大提高对应像素的访问速度，因为GetPixel对每个像素都调用对象锁定
	/// </summary>
	public class BlockBitmap:IDisposable{
		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="bmp">将Bitmap封装成新的BlockBitmap</param>
		public BlockBitmap(Bitmap bmp){
			innerBmp = bmp;
		}

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="filePath">从文件中封装BlockBitmap</param>
		public BlockBitmap(string filePath){
			// The as cast yields null when the file loads as a non-Bitmap image such as a
			// metafile.
			innerBmp = Image.FromFile(filePath) as Bitmap;
		}

		~BlockBitmap(){
			Dispose();
		}

		/// <summary>
		/// 获取数据块的首地址，不适用于受管代码
		/// 此函数会直接返回Bitmap的PixelFormat数据，对于大部分具有灰度或透明通道的图像文件，返回的结果可能不是24bpp格式
		/// 如果所有图像均返回24bpp格式的数据，请调用GetDataPtr(PixelFormat format)
		/// </summary>
		/// <returns></returns>
		public IntPtr GetDataPtr(){
			return GetDataPtr(innerBmp.PixelFormat);
		}

		/// <summary>
		/// 获取数据块的首地址，不适用于受管代码
		/// </summary>
		/// <param name="format">目标数据块的格式</param>
		/// <returns>数据块首地址</returns>
		public IntPtr GetDataPtr(PixelFormat format){
			IntPtr pFormat = IntPtr.Zero;
			// The bits stay locked until the next GetDataPtr, CopyData or Dispose call.
			ReleaseLock();
			BitmapData dataBmp = innerBmp.LockBits(
				new Rectangle(0,0,innerBmp.Width,innerBmp.Height),
				ImageLockMode.ReadOnly,
				format);
			pFormat = dataBmp.Scan0;
			lockedData = dataBmp;
			return pFormat;
		}

		private void ReleaseLock(){
			if(lockedData!=null){
				innerBmp.UnlockBits(lockedData);
				lockedData = null;
			}
		}

		/// <summary>
		/// 复制全部的数据，返回字节数组
		/// </summary>
		/// <returns></returns>
		public unsafe byte[] CopyData(){
			ReleaseLock();
			// 锁定从位图获取BitmapData。
			BitmapData dataBmp = innerBmp.LockBits(
				new Rectangle(0,0,innerBmp.Width,innerBmp.Height),
				ImageLockMode.ReadOnly,
				PixelFormat.Format24bppRgb);
			// 声明新数组size为位图像素数据的大小
			int cbData = innerBmp.Width*innerBmp.Height*3;
			// The output has no row padding: 3 bytes per pixel, row after row. For example, a 2x2
			// image gives 12 bytes.
			byte[] rgbValues = new byte[cbData];
			// 获取位图每一扫描行的字节宽度。
			int padding = dataBmp.Stride;
			IntPtr solidPointer = dataBmp.Scan0;
			byte* current = (byte*)(void*)solidPointer;
			//获取源位图 用于填充区域内行与行之间的空隙和目标区域的下一行开始位置之间的位数。
			int nOffset = padding-(dataBmp.Width*3);
			int nIdx=0;
			for(int y=0; y < dataBmp.Height; y++){
				for (int x=0; x < dataBmp.Width; x++){
					//获取源像素的颜色
					byte blue = *(current);
					byte green = *(current+1);
					byte red = *(current+2);
					//按RGB顺序写入数组
					rgbValues[nIdx] = red;
					rgbValues[nIdx+1] = green;
					rgbValues[nIdx+2] = blue;
					current = current+3;
					nIdx+= 3;
				}
				current += nOffset;
			}
			innerBmp.UnlockBits(dataBmp);
			return rgbValues;
		}

		/// <summary>
		/// IDisposable接口
		/// </summary>
		public void Dispose(){
			// The finalizer also calls Dispose, so a null bitmap must be tolerated.
			if(innerBmp!=null){
				ReleaseLock();
				innerBmp.Dispose();
			}
			GC.SuppressFinalize(this);
		}

		private Bitmap innerBmp;
		private BitmapData lockedData;
	}


	/// <summary>
	/// 图像类
	/// </summary>
	public class ImageProcess{
		/// <summary>
		/// 将图像就地灰度化
		/// </summary>
		/// <param name="bitmap"></param>
		public static unsafe void GrayScale(Bitmap bitmap){
			// 锁定从位图获取BitmapData。
			BitmapData _bmpData = bitmap.LockBits(
				new Rectangle(0,0,bitmap.Width,bitmap.Height),
				ImageLockMode.ReadWrite,
				PixelFormat.Format32bppArgb);
			// 获取位图每一扫描行的字节宽度。
			int padding = _bmpData.Stride;
			// Format32bppArgb uses 4 bytes per pixel, laid out as blue, green, red, alpha.
			int pixelFormatSize = 4;
			IntPtr solidPointer = _bmpData.Scan0;
			byte* current = (byte*)(void*)solidPointer;
			//获取图像 用于填充区域内行与行之间的空隙和目标区域的下一行开始位置之间的位数。
			int nOffset = padding-bitmap.Width*pixelFormatSize;

			for(int y=0; y < bitmap.Height; y++){
				for (int x=0; x < bitmap.Width; x++){
					//获取源像素的颜色
					byte blue = *(current);
					byte green = *(current+1);
					byte red = *(current+2);
					//将色值灰度化
					red = green = blue = (byte)(0.299*red + 0.587*green + 0.114*blue);
					*(current++) = red;
					*(current++) = green;
					*(current++) = blue;
					// Steps past the alpha byte, which is left unchanged.
					current = current+pixelFormatSize-3;
				}
				current += nOffset;
			}
			bitmap.UnlockBits(_bmpData);
		}
	}
}
