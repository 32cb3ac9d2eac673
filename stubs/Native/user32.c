/* Stand-in for the two user32.dll calls of the course wall (FindWindow, SetParent), which Mono
   cannot find here. There are no Office windows to find or embed: both answer NULL.
   Built by build.sh into libuser32stub.so beside EldaVio.exe; App.config maps user32.dll to it. */
#include <stddef.h>

void *FindWindow(const void *className, const void *windowText) { return NULL; }
void *SetParent(void *child, void *newParent) { return NULL; }
