# Builds the scripts for Android, with the stand-ins in stubs/.
MCS = mcs -define:UNITY_ANDROID -nowarn:414
PRELOAD = LD_PRELOAD=$(CURDIR)/build/libMoreGames.so

build/Scripts.dll: src/*.cs stubs/*.cs
	mkdir -p build
	$(MCS) -target:library -out:$@ src/*.cs stubs/*.cs

build/libMoreGames.so: stubs/MoreGames.c
	gcc -shared -fPIC -o $@ $<

build/Example.exe: example/Example.cs build/Scripts.dll
	$(MCS) -r:build/Scripts.dll -out:$@ example/Example.cs

build/Tests.dll: tests/*.cs build/Scripts.dll
	$(MCS) -target:library -r:build/Scripts.dll -pkg:nunit -out:$@ tests/*.cs

test: build/Tests.dll build/libMoreGames.so
	$(PRELOAD) nunit-console -nologo -noresult build/Tests.dll
	cd android && mvn -q test

run: build/Example.exe build/libMoreGames.so
	$(PRELOAD) mono build/Example.exe

.PHONY: test run
