# Builds with Mono's xbuild; the Win32 stand-ins in stubs/win32 go beside PictureAssembler.exe and the tests.
BIN = src/bin/Debug
TESTBIN = tests/PictureAssembler.Tests/bin/Debug
STUBS = $(BIN)/libuser32.so $(BIN)/libcomctl32.so

all: build

build:
	xbuild /nologo /verbosity:minimal PictureAssembler.sln
	$(MAKE) $(STUBS)
	cp $(STUBS) $(TESTBIN)/

$(BIN)/libuser32.so: stubs/win32/user32.c
	gcc -shared -fPIC -o $@ $< -lX11

$(BIN)/libcomctl32.so: stubs/win32/comctl32.c
	gcc -shared -fPIC -o $@ $<

test: build
	cd $(TESTBIN) && HOME=$$(mktemp -d) xvfb-run -a nunit-console -nologo PictureAssembler.Tests.dll

run: build
	mono $(BIN)/PictureAssembler.exe $(FILE)

.PHONY: all build test run
