#!/usr/bin/env python3
"""Makes the build file's kept-out list: the files that don't compile yet, and the files that need
them. Compiles everything the build file takes in (tools/checker lists all errors, method bodies
included), drops each file with an error, and repeats until none is left; then writes the dropped
files between the kept-out markers of GARRERIA.csproj (whole parts kept out stay as they are) and
their first errors to tools/keptout.txt. Run from the repository's root: python3 tools/prune.py
"""
import collections, json, os, re, subprocess

root = os.getcwd()
subprocess.run(['dotnet', 'build', 'tools/checker', '-c', 'Release', '-v:q', '-nologo'], check=True, stdout=subprocess.DEVNULL)
for stub in re.findall(r'<ProjectReference Include="stubs/([^"]+)"', open('GARRERIA.csproj').read()):
    subprocess.run(['dotnet', 'build', 'stubs/' + stub, '-v:q', '-nologo'], check=True, stdout=subprocess.DEVNULL)
s = open('GARRERIA.csproj').read()
i = s.index('<!-- kept-out:begin -->') + len('<!-- kept-out:begin -->\n'); j = s.index('    <!-- kept-out:end -->')
folders = [l for l in s[i:j].split('\n') if l.strip().endswith('/**" />')]
open('GARRERIA.csproj', 'w').write(s[:i] + '\n'.join(folders) + '\n' + s[j:])
out = subprocess.run(['dotnet', 'msbuild', 'GARRERIA.csproj', '-restore', '-t:Build', '-p:BuildProjectReferences=false', '-p:SkipCompilerExecution=true',
                      '-p:ProvideCommandLineArgs=true', '-getItem:CscCommandLineArgs'], stdout=subprocess.PIPE, stderr=subprocess.DEVNULL).stdout
args = [x['Identity'] for x in json.loads(out)['Items']['CscCommandLineArgs']]
options = [a for a in args if not a.endswith('.cs')]
files = [a for a in args if a.endswith('.cs') and not a.startswith('obj')]
generated = [a for a in args if a.endswith('.cs') and a.startswith('obj')]
checker = 'tools/checker/bin/Release/net10.0/checker.dll'
first = {}
current = list(files)
while True:
    open('/tmp/prune.rsp', 'w').write('\n'.join(options + generated + current))
    subprocess.run(['dotnet', checker, '/tmp/prune.rsp', '/tmp/prune.err', root], check=True)
    errors = collections.defaultdict(list)
    for line in open('/tmp/prune.err'):
        m = re.match(r'(.+?)\(\d+', line)
        if m: errors[m.group(1)].append(line.strip())
    if not errors: break
    for f in errors: first.setdefault(f, errors[f][0])
    current = [f for f in current if f not in errors]
kept_out = sorted(set(files) - set(current))
s = open('GARRERIA.csproj').read()
i = s.index('<!-- kept-out:begin -->') + len('<!-- kept-out:begin -->\n'); j = s.index('    <!-- kept-out:end -->')
open('GARRERIA.csproj', 'w').write(s[:i] + '\n'.join(folders + [f'    <Compile Remove="{f}" />' for f in kept_out]) + '\n' + s[j:])
open('tools/keptout.txt', 'w').write(''.join(f'{f}\t{first.get(f, "")}\n' for f in kept_out))
print(f'{len(current)} files compile; {len(kept_out)} kept out')
