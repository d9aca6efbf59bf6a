#!/usr/bin/env bash
# Stand-in for the PDF printing application (the host, not part of this repo) that keeps the
# database and the folder of copied PDF files which this program reads. Given the folder the
# program was built into, it makes there host-data/DiagnosisFiles.sqlite, with the three tables
# as ApplicationDbContext maps them and a few rows, and host-data/DiagnosisFiles with a few .pdf
# files, then points that folder's MonitoringDataProvider.dll.config at the two.
# Usage: stubs/host-data.sh <build output folder>
set -e
out=$(cd "$1" && pwd)
data="$out/host-data"
command -v sqlite3 >/dev/null || { apt-get update -qq && apt-get install -y -qq sqlite3 >/dev/null; }
rm -rf "$data"
mkdir -p "$data/DiagnosisFiles"

# Dates are local time in the text form EF Core writes; the rows 10 and 20 days back lie
# outside the 7-day window.
sqlite3 "$data/DiagnosisFiles.sqlite" <<'SQL'
CREATE TABLE "DiagnosisFiles" (
    "Id" INTEGER NOT NULL CONSTRAINT "PK_DiagnosisFiles" PRIMARY KEY AUTOINCREMENT,
    "ReceivedDate" TEXT NOT NULL,
    "DiagnosisFileType" INTEGER NOT NULL,
    "PrintedState" INTEGER NOT NULL,
    "CollectedState" INTEGER NOT NULL,
    "UploadState" INTEGER NOT NULL,
    "SavedState" INTEGER NOT NULL
);
CREATE TABLE "Notes" (
    "Id" INTEGER NOT NULL CONSTRAINT "PK_Notes" PRIMARY KEY AUTOINCREMENT,
    "UpdatedAt" TEXT NOT NULL
);
CREATE TABLE "UserSettings" (
    "Id" INTEGER NOT NULL CONSTRAINT "PK_UserSettings" PRIMARY KEY AUTOINCREMENT,
    "CloudService" INTEGER NOT NULL,
    "DefaultPaperPrinter" TEXT NULL,
    "PdfOutputPath" TEXT NULL,
    "PdfOutputPathSubLevelOne" INTEGER NOT NULL,
    "PdfOutputPathSubLevelTwo" INTEGER NOT NULL,
    "PdfOutputPathSubLevelThree" INTEGER NOT NULL
);
INSERT INTO "DiagnosisFiles" ("ReceivedDate", "DiagnosisFileType", "PrintedState", "CollectedState", "UploadState", "SavedState") VALUES
    (datetime('now', 'localtime', '-1 days'), 0, 1, 1, 1, 1),
    (datetime('now', 'localtime', '-2 days'), 0, 1, 0, 0, 0),
    (datetime('now', 'localtime', '-3 days'), 1, 0, 0, 1, 1),
    (datetime('now', 'localtime', '-6 days'), 1, 0, 0, 0, 0),
    (datetime('now', 'localtime', '-10 days'), 0, 1, 1, 1, 1);
INSERT INTO "Notes" ("UpdatedAt") VALUES
    (datetime('now', 'localtime', '-1 days')),
    (datetime('now', 'localtime', '-5 days')),
    (datetime('now', 'localtime', '-20 days'));
INSERT INTO "UserSettings" ("CloudService", "DefaultPaperPrinter", "PdfOutputPath", "PdfOutputPathSubLevelOne", "PdfOutputPathSubLevelTwo", "PdfOutputPathSubLevelThree") VALUES
    (1, 'Office Printer', 'C:\Pdf', 1, 2, 0);
SQL

# Sparse files: 500 KiB, 3 MiB and 12 MiB, and one file that is not a .pdf.
truncate -s 512000 "$data/DiagnosisFiles/small.pdf"
truncate -s 3M "$data/DiagnosisFiles/medium.pdf"
truncate -s 12M "$data/DiagnosisFiles/large.pdf"
truncate -s 1M "$data/DiagnosisFiles/readme.txt"

sed -i -e '/name="DatabaseLocation"/{n;s|<value>.*</value>|<value>'"$data"'/DiagnosisFiles.sqlite</value>|}' \
    -e '/name="InternalStorageForCopiedFiles"/{n;s|<value>.*</value>|<value>'"$data"'/DiagnosisFiles</value>|}' \
    "$out/MonitoringDataProvider.dll.config"
