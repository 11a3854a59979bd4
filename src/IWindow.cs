/*
 * Abstracts a native window that can be maximized and retitled.
 */
namespace DrataLor.Native
{
    public interface IWindow
    {
        void Maximize();
        string Title { get; set; }
    }
}
