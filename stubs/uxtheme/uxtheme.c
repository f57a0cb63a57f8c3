/* Stand-in for Windows' uxtheme library: SetWindowTheme leaves the window as it is. */
int SetWindowTheme(void *hwnd, const void *subAppName, const void *subIdList)
{
    return 0;
}
