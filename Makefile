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

# The last line sums TestResult.xml up as "nunit: N passed, N failed".
test: build
	cd $(TESTBIN) && HOME=$$(mktemp -d) timeout 900 xvfb-run -a nunit-console -nologo PictureAssembler.Tests.dll; rc=$$?; \
	grep -o '<test-results[^>]*' TestResult.xml | sed -E 's/.* total="([0-9]+)" errors="([0-9]+)" failures="([0-9]+)".*/\1 \2 \3/' | \
	awk '{ print "nunit: " $$1 - $$2 - $$3 " passed, " $$2 + $$3 " failed" }'; exit $$rc

run: build
	mono $(BIN)/PictureAssembler.exe $(FILE)

.PHONY: all build test run
