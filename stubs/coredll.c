/* Stand-in for HideCaret in coredll.dll, the Windows CE system library of the device.
   Built into libcoredll.so, which Mono finds under the name coredll.dll. Answers success. */
int HideCaret(void *hwnd)
{
	return 1;
}
