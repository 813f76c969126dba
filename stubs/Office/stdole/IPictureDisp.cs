// Stand-in for stdole (the OLE automation types library, which cannot be had here): the picture
// interface that ribbon image callbacks return.
namespace stdole
{
	public interface IPictureDisp
	{
	}
}
