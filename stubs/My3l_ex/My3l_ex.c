/* Stand-in for the USB licence key driver My3l_ex.dll: exports the functions that syunwdr
 * (ValdaTor/src/syunwdr.cs) imports, and every one answers "no key found", so the licence
 * check stays refused. Built with gcc into libMy3l_ex.so by ValdaTor.csproj; Mono finds it
 * through the <dllmap> in the program's App.config. */
#define NO_KEY -1

int FindPort(int start, char *OutKeyPath) { return NO_KEY; }
int FindPort_3(const char *filename, int start, char *KeyPath_2) { return NO_KEY; }
int FindPort_4(const char *filename, int start, const char *HKey, const char *LKey, char *OutKeyPath) { return NO_KEY; }
int ReadString(char *outstring, int Address, int mylen, char *KeyPath) { return NO_KEY; }
int YReadEx(int Address, unsigned char *OutData, char *KeyPath) { return NO_KEY; }
int WriteString(const char *InString, int Address, char *KeyPath) { return NO_KEY; }
int YWriteEx(unsigned char indata, int add, char *KeyPath) { return NO_KEY; }
int GetIDVersionEx(unsigned int *ID, int *Version, char *KeyPath) { return NO_KEY; }
