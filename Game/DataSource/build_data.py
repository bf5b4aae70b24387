# Builds Game/Data/StreamingAssets/Assets.zip and Game/Data/Resources/files.json from the asset tree beside it (python3 build_data.py).
import base64, hashlib, json, os, zipfile, io, shutil, subprocess, tempfile
HERE = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.join(HERE, '..', 'Data')
TABLES = "ServerConfigViewStruct SpaceConfigStruct SpaceStruct AvatarStruct NPCRouteStruct NPCBirthPositionStruct NPCBirthControllorStruct EntityStruct HeroStruct FreeHeroStruct EntitySkinStruct EntityInfoStruct GrowthStruct SpellStruct AttackStruct HitEffectStruct AuraStruct AuraTypeStruct AuraChannelStruct StateConditionStruct ViSealedDataTypeStruct VisualHitEffectStruct VisualSpellStruct VisualSkillStruct VisualAuraStruct SpaceItemStruct SpaceItemCompositionStruct HeroEquipStruct SpellUpgradeStruct SpaceRewardStruct AtlasStruct GameMessageStruct ColorStruct SkillDmgDesStruct SkillAdditionDesStruct NormalPreLoadingStruct HerolPreLoadingStruct VisualProgressStruct AvatarDurationVisualStruct AnimCrossFadeStruct ForbidedStringStruct GoalStruct GoalUpgradeStruct GoalRewardStruct SpaceLootStruct CameraShakeStruct AmateurScriptConf AmateurMainLineConf AmateurSpecialTipConf AIStruct AIRouteStruct ItemStruct ItemMarketStruct HeroExchangeStruct SkinExchangeStruct EntityMessageStruct AccumulativeLoginActivityStruct".split()
SRC = os.path.join(HERE, 'assets')   # <group>/<bundle path>/<asset files>: a folder holding files is a bundle

def j(o): return json.dumps(o, ensure_ascii=False, separators=(',', ':'))
def i32(v): return v.to_bytes(4, 'little', signed=True)
def blob_asset(name, blob): return (j({"name": name, "components": [{"type": "BlobStream", "fields": {"_data": base64.b64encode(blob).decode()}}]}) + '\n').encode()

# group -> bundle -> {file in bundle: bytes}
groups = {'vib': {}, 'pro': {}, 'res': {}}
tables = {}
# The sealed tables: TableWriter reads each table's rows (tables/<Table>.json) and writes its on-disk form.
out = tempfile.mkdtemp()
subprocess.run(['dotnet', 'run', '--project', os.path.join(HERE, 'TableWriter'), '--', os.path.join(HERE, 'tables'), out] + TABLES, check=True)
for t in TABLES:
    tables['assets/vibprefab/%s.prefab' % t] = blob_asset(t, open(os.path.join(out, t), 'rb').read())
shutil.rmtree(out)
groups['vib']['vibstream'] = tables
# The navmap and shelter maps: maps/<map>.txt, a line per row z from 0, a character per cell x ('#' a wall, '.' open),
# as a BlobStream of [i32 width][i32 height][i32 per cell, x fastest] (Navigator.LoadMap, Shelter.LoadMap).
MAPS = {('pro', 'scene/nav', 'nav.prefab'): 'map1', ('pro', 'scene/shelter', 'shelter.prefab'): 'map1'}
for (g, bundle, name), m in MAPS.items():
    grid = open(os.path.join(HERE, 'maps', m + '.txt')).read().split()
    blob = i32(len(grid[0])) + i32(len(grid)) + b''.join(i32(c == '#') for line in grid for c in line)
    groups[g][bundle] = {name: blob_asset(name[:-7], blob)}
for g in os.listdir(SRC):
    for d, _, fs in os.walk(os.path.join(SRC, g)):
        if fs:
            groups[g][os.path.relpath(d, os.path.join(SRC, g))] = {f: open(os.path.join(d, f), 'rb').read() for f in fs}

files = {}
for g, bundles in groups.items():
    lines = []
    for b in sorted(bundles):
        h = hashlib.md5()
        for name in sorted(bundles[b]):
            h.update(name.encode()); h.update(bundles[b][name])
            files['/%s/%s/%s' % (g, b, name)] = bundles[b][name]
        lines.append('%s %s' % (b, h.hexdigest()))
    files['/%s/%s/AssetBundleManifest' % (g, g)] = ('\n'.join(lines) + '\n').encode() if lines else b''

buf = io.BytesIO()
with zipfile.ZipFile(buf, 'w', zipfile.ZIP_DEFLATED) as z:
    for name in sorted(files):
        zi = zipfile.ZipInfo(name[1:], date_time=(2020, 1, 1, 0, 0, 0)); zi.compress_type = zipfile.ZIP_DEFLATED
        z.writestr(zi, files[name])
os.makedirs(ROOT + '/StreamingAssets', exist_ok=True)
open(ROOT + '/StreamingAssets/Assets.zip', 'wb').write(buf.getvalue())
listing = {"resVersion": "1.0.0", "fileList": sorted(files)}   # ReleaseLocalFiles reads only the count
open(ROOT + '/Resources/files.json', 'w').write(json.dumps(listing, indent=1) + '\n')
print(len(files), 'files,', len(buf.getvalue()), 'bytes zip')
