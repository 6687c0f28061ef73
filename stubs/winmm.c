/*
 * Stand-in for Windows' winmm.dll, the Windows multimedia device interface, which Linux lacks.
 * It holds only mciSendString, the one function that Form1 calls: it plays nothing, writes each
 * command it gets to standard error and answers 0 (success). The build compiles it to
 * libwinmm.so beside TestFallingBlocks.exe, where Mono finds it for DllImport("winmm.dll").
 */
#include <stdio.h>

int mciSendString(const char *command, char *returnString, int returnLength, void *callback) {
	fprintf(stderr, "mciSendString: %s\n", command);
	return 0;
}
